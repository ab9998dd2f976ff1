using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MaterialManager.DataManager.MaterialDataSetTableAdapters
{
    // The data set is read from and written to the drawing's XML file, so it has no table
    // adapters; the namespace stays for the files that name it.
}

namespace MaterialManager.DataManager
{
    /// <summary>
    /// The drawing's data. The file it comes from is the store: the Update...Table methods commit
    /// a table's pending changes (added, changed and deleted rows) so that the data set holds them
    /// as its saved state, and RefreshSchedulePageView rebuilds the schedule page view from the
    /// schedule lines and the tables they refer to.
    /// </summary>
    public partial class MaterialDataSet
    {
        public void UpdateBarSizeMappingTable() { BarSizeMapping.AcceptChanges(); }

        public void UpdateBarmarkCouplerTable() { BarmarkCoupler.AcceptChanges(); }

        public void UpdateBarmarkTable() { BarmarkTable.AcceptChanges(); }

        public void UpdateBarsetScheduleSheetRevisionTable() { BarsetScheduleSheetRevision.AcceptChanges(); }

        public void UpdateBarsetTable() { Barset.AcceptChanges(); }

        public void UpdateBidItemTable() { BidItem.AcceptChanges(); }

        public void UpdateBidStructureTable() { BidStructure.AcceptChanges(); }

        public void UpdateCompanyTable() { Company.AcceptChanges(); }

        public void UpdateCouplerTable() { Coupler.AcceptChanges(); }

        public void UpdateCustomerTable() { Customer.AcceptChanges(); }

        public void UpdateDrawingFileTable() { DrawingFile.AcceptChanges(); }

        public void UpdateDrawingSheetRevisionTable() { DrawingSheetRevision.AcceptChanges(); }

        public void UpdateDrawingSheetTable() { DrawingSheet.AcceptChanges(); }

        public void UpdateMaterialReleaseTable() { MaterialRelease.AcceptChanges(); }

        public void UpdateMemberTable() { Member.AcceptChanges(); }

        public void UpdateNextIdTable() { NextId.AcceptChanges(); }

        public void UpdateProductionGradeMappingTable() { ProductionGradeMapping.AcceptChanges(); }

        public void UpdateProjectTable() { Project.AcceptChanges(); }

        public void UpdateReleasedBarsetTable() { ReleasedBarset.AcceptChanges(); }

        public void UpdateReportHeaderRevisionTable() { ReportHeaderRevision.AcceptChanges(); }

        public void UpdateScheduleLineBarsetTable() { ScheduleLineBarset.AcceptChanges(); }

        public void UpdateScheduleLineTable() { ScheduleLine.AcceptChanges(); }

        public void UpdateScheduleRevisionTable() { ScheduleRevision.AcceptChanges(); }

        public void UpdateScheduleSheetTable() { ScheduleSheet.AcceptChanges(); }

        public void UpdateShapeCodeTable() { ShapeCode.AcceptChanges(); }

        public void UpdateTaperedBarsetTable() { TaperedBarset.AcceptChanges(); }

        /// <summary>
        /// Commits the changed and the deleted rows of every table.
        /// </summary>
        public void UpdateModifiedData()
        {
            AcceptRows(DataRowState.Modified);
            AcceptRows(DataRowState.Deleted);
        }

        /// <summary>
        /// Commits the added rows of every table.
        /// </summary>
        public void UpdateAddedData()
        {
            AcceptRows(DataRowState.Added);
        }

        private void AcceptRows(DataRowState state)
        {
            foreach (DataTable table in Tables)
            {
                foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == state).ToList())
                {
                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Rebuilds SchedulePageView: one row for each bar set on a schedule line (its
        /// ScheduleLineBarset rows, or for a tapered line its TaperedBarset rows), and one row for a
        /// line that holds no bar set (blank, note and diagram lines). Each row carries the line,
        /// its drawing sheet, the bar mark with its shape and couplers, the member, release, bid
        /// item, bid structure and billing code, and the quantities, lengths and weights worked
        /// out from them.
        /// </summary>
        public void RefreshSchedulePageView()
        {
            ILookup<string, ScheduleLineBarsetRow> lineBarsets = ScheduleLineBarset
                .Where(r => r.RowState != DataRowState.Deleted)
                .ToLookup(r => LineKey(r["JobNumber"], r["DrawingSheetId"], r["LineNo"]));
            ILookup<string, TaperedBarsetRow> taperedBarsets = TaperedBarset
                .Where(r => r.RowState != DataRowState.Deleted)
                .ToLookup(r => LineKey(r["JobNumber"], r["DrawingSheetId"], r["LineNo"]));

            SchedulePageView.BeginLoadData();
            try
            {
                SchedulePageView.Clear();
                IEnumerable<ScheduleLineRow> lines = ScheduleLine
                    .Where(r => r.RowState != DataRowState.Deleted)
                    .OrderBy(r => Convert.ToInt32(r["DrawingSheetId"]))
                    .ThenBy(r => r.IsNull(ScheduleLine.OrderedLineNoColumn) ? 0 : r.OrderedLineNo);
                foreach (ScheduleLineRow line in lines)
                {
                    string key = LineKey(line["JobNumber"], line["DrawingSheetId"], line["LineNo"]);
                    bool hasBars = false;
                    foreach (ScheduleLineBarsetRow lineBarset in lineBarsets[key])
                    {
                        SchedulePageViewRow viewRow = NewPageViewRow(line);
                        FillFromBarset(viewRow, lineBarset, lineBarset);
                        SchedulePageView.Rows.Add(viewRow);
                        hasBars = true;
                    }
                    if (!hasBars)
                    {
                        foreach (TaperedBarsetRow tapered in taperedBarsets[key])
                        {
                            SchedulePageViewRow viewRow = NewPageViewRow(line);
                            viewRow["TaperedId"] = tapered["TaperedId"];
                            FillFromBarset(viewRow, tapered, FindBarsetOf(tapered));
                            SchedulePageView.Rows.Add(viewRow);
                            hasBars = true;
                        }
                    }
                    if (!hasBars)
                    {
                        SchedulePageView.Rows.Add(NewPageViewRow(line));
                    }
                }
            }
            finally
            {
                SchedulePageView.EndLoadData();
            }
            SchedulePageView.AcceptChanges();
        }

        private static string LineKey(object jobNumber, object drawingSheetId, object lineNo)
        {
            return string.Concat(Convert.ToString(jobNumber, System.Globalization.CultureInfo.InvariantCulture), "|",
                Convert.ToString(drawingSheetId, System.Globalization.CultureInfo.InvariantCulture), "|",
                Convert.ToString(lineNo, System.Globalization.CultureInfo.InvariantCulture));
        }

        private static void Copy(DataRow target, string targetColumn, DataRow source, string sourceColumn)
        {
            if (source != null && source.Table.Columns.Contains(sourceColumn))
            {
                target[targetColumn] = source[sourceColumn];
            }
        }

        private static double Number(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row.IsNull(column))
            {
                return 0;
            }
            return Convert.ToDouble(row[column], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A row holding the line's own values and its drawing sheet; bar set values (IsStriked and
        /// TaperedId among them) stay empty.
        /// </summary>
        private SchedulePageViewRow NewPageViewRow(ScheduleLineRow line)
        {
            SchedulePageViewRow viewRow = SchedulePageView.NewSchedulePageViewRow();
            foreach (string column in new[] { "DrawingSheetId", "JobNumber", "LineNo", "Notes", "OrderedLineNo", "PageNo",
                "PinnedLineNo", "IsDiagramLine", "IsLockedLine", "ExtdRowNo", "ExtdRowsCount" })
            {
                Copy(viewRow, column, line, column);
            }
            if (!line.IsNull(ScheduleLine.LineTypeColumn))
            {
                viewRow.LineType = line.LineType;
            }

            DrawingSheetRow sheet = line.IsNull(ScheduleLine.DrawingSheetIdColumn) || line.IsNull(ScheduleLine.JobNumberColumn)
                ? null : DrawingSheet.FindByDrawingSheetIdJobNumber(line.DrawingSheetId, line.JobNumber);
            Copy(viewRow, "DrawingSheetNo", sheet, "DrawingSheetNo");
            Copy(viewRow, "DrawingFileId", sheet, "DrawingFileId");
            return viewRow;
        }

        private BarsetRow FindBarsetOf(TaperedBarsetRow tapered)
        {
            if (tapered.IsNull(TaperedBarset.BarsetIdColumn) || tapered.IsNull(TaperedBarset.JobNumberColumn))
            {
                return null;
            }
            return Barset.FindByBarsetIdJobNumber(tapered.BarsetId, tapered.JobNumber);
        }

        /// <summary>
        /// Fills the bar set values of a page view row. barsetRow is the schedule line bar set or
        /// tapered bar set on the line; owner is the row that holds the member, multiplier and
        /// revision level (the schedule line bar set itself, or for a tapered bar its bar set).
        /// TaperedId is 0 on a bar that is not part of a tapered range; IsStriked is 1 for a struck
        /// bar set and 0 otherwise.
        /// </summary>
        private void FillFromBarset(SchedulePageViewRow viewRow, DataRow barsetRow, DataRow owner)
        {
            foreach (string column in new[] { "BarsetId", "Barmark", "BarLabelNotes", "ExtraLabelNotes1", "ExtraLabelNotes2",
                "ExtraLabelNotes3", "ExtraLabelNotes4", "DisplaySpacing", "BarsetNumber", "BidItemId", "BidStructureId",
                "BillingCodeId", "ReleaseId", "RevisionMark", "TypeOfRange" })
            {
                Copy(viewRow, column, barsetRow, column);
            }
            Copy(viewRow, "Qty", barsetRow, "Quantity");
            Copy(viewRow, "MemberId", owner, "MemberId");
            Copy(viewRow, "RevisionLevel", owner, "RevisionLevel");
            if (viewRow.IsTaperedIdNull())
            {
                viewRow.TaperedId = 0;
            }
            viewRow.IsStriked = (short)(!barsetRow.IsNull("IsStriked") && (bool)barsetRow["IsStriked"] ? 1 : 0);

            string jobNumber = barsetRow["JobNumber"] as string;

            // Bar mark, its shape and its couplers.
            BarmarkTableRow barmark = viewRow.IsBarmarkNull() || jobNumber == null
                ? null : BarmarkTable.FindByBarmarkJobNumber(viewRow.Barmark, jobNumber);
            foreach (string column in new[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "O", "R", "AlternateSize",
                "BarSize", "BarmarkSort", "BottomXtraTurns", "Diameter", "DimBottomXtraTurns", "DimNoOfTurns", "DimTopXtraTurns",
                "GrossLength", "Length", "NetLength", "NoOfTurns", "Prefix", "ShapeCategory", "ShapeCode", "ShapeCodeDisplay",
                "ShapeCodeSort", "Suffix", "TopXtraTurns", "Type", "UnitWeight" })
            {
                Copy(viewRow, column, barmark, column);
            }
            Copy(viewRow, "BarMarkDiagram", barmark, "Diagram");
            if (barmark != null && !barmark.IsShapeCodeNull())
            {
                Copy(viewRow, "FreeLegDimension", ShapeCode.FindByJobNumberShapeCode(jobNumber, barmark.ShapeCode), "FreeLegDimension");
            }
            if (barmark != null)
            {
                BarmarkCouplerRow coupler = BarmarkCoupler.FindByBarmarkIdJobNumber(barmark.Barmark, jobNumber);
                Copy(viewRow, "CouplerPart1Id", coupler, "CouplerPart1Id");
                Copy(viewRow, "CouplerPart2Id", coupler, "CouplerPart2Id");
            }

            // Member, release, bid item, bid structure and billing code.
            MemberRow member = viewRow.IsMemberIdNull()
                ? null : Member.FirstOrDefault(m => m.RowState != DataRowState.Deleted && !m.IsMemberIdNull()
                    && m.MemberId == viewRow.MemberId && Equals(m["JobNumber"], jobNumber));
            Copy(viewRow, "MemberTitle", member, "MemberTitle");
            Copy(viewRow, "MemberDescription", member, "Description");
            Copy(viewRow, "MemberSortId", member, "CustomSortId");
            Copy(viewRow, "Multiplier", member, "Multiplier");

            MaterialReleaseRow release = viewRow.IsReleaseIdNull() || jobNumber == null
                ? null : MaterialRelease.FindByJobNumberReleaseId(jobNumber, viewRow.ReleaseId);
            Copy(viewRow, "ReleaseNumber", release, "ReleaseNumber");
            Copy(viewRow, "ReleaseDescription", release, "Name");
            Copy(viewRow, "ReleaseSortId", release, "CustomSortId");
            Copy(viewRow, "SubRelease", release, "SubRelease");

            BidItemRow bidItem = viewRow.IsBidItemIdNull() || jobNumber == null
                ? null : BidItem.FindByJobNumberBidItemId(jobNumber, viewRow.BidItemId);
            Copy(viewRow, "BidItem", bidItem, "BidItem");
            BidStructureRow bidStructure = viewRow.IsBidStructureIdNull() || jobNumber == null
                ? null : BidStructure.FindByJobNumberBidStructureId(jobNumber, viewRow.BidStructureId);
            Copy(viewRow, "BidStructure", bidStructure, "Code");
            BillingCodeRow billingCode = viewRow.IsBillingCodeIdNull()
                ? null : BillingCode.FirstOrDefault(b => b.RowState != DataRowState.Deleted && !b.IsBillingCodeIdNull()
                    && b.BillingCodeId == viewRow.BillingCodeId && Equals(b["JobNumber"], jobNumber));
            Copy(viewRow, "BillingCode", billingCode, "BillingCode");

            // Quantities: bars on the line times the bar set's multiplier for one member, times the
            // member's multiplier in all; lengths and weights follow from the bar mark.
            double quantity = Number(barsetRow, "Quantity");
            double barsetMultiplier = owner != null && owner.Table.Columns.Contains("Multiplier") && !owner.IsNull("Multiplier")
                ? Number(owner, "Multiplier") : 1;
            double memberMultiplier = member != null && !member.IsMultiplierNull() ? member.Multiplier : 1;
            double perMember = quantity * barsetMultiplier;
            double total = perMember * memberMultiplier;
            double length = Number(barmark, "Length");
            double weightPerBar = length * Number(barmark, "UnitWeight");

            viewRow.Multi = barsetMultiplier.ToString(System.Globalization.CultureInfo.InvariantCulture);
            viewRow.TotQtyPerMember = perMember;
            viewRow.TotalQuantity = total;
            viewRow.QuantityDisplay = total.ToString(System.Globalization.CultureInfo.InvariantCulture);
            viewRow.TotalLength = length * total;
            viewRow.WeightPerBar = weightPerBar;
            viewRow.TotalWeight = weightPerBar * total;
            viewRow.DispTotalWeight = weightPerBar * total;
        }

        public partial class SchedulePageViewRow
        {
            /// <summary>
            /// True when both rows are given and hold the same value in the named column, so that
            /// a repeated value can be left blank on the second row.
            /// </summary>
            public bool IsThisColumnValueSameForTheseRows(SchedulePageViewRow row, SchedulePageViewRow otherRow, string columnName)
            {
                if (row == null || otherRow == null)
                {
                    return false;
                }
                return Equals(row[columnName], otherRow[columnName]);
            }
        }
    }
}
