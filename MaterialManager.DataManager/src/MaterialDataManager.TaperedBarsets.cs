/*
 * Reads tapered barset data from the in-memory MmDataSet tables and reports whether a schedule
 * line is a main or sub tapered bar. GetCombinedTaperedBarsets returns an array with the main
 * barset at index 0 and its tapered sub-rows after it. For both the main entry and the sub
 * entries, quantity and multiplier are replaced by SchedulePageView values when IsCombinedBar
 * reports a combined line. IsMainTaperedBar and GetTaperedBarInfo look up the first
 * ScheduleLineBarset row for a sheet and line, and treat TypeOfRange codes "3", "12" and "13" as
 * tapered. When no such row exists, the two methods differ: IsMainTaperedBar assumes a sub bar,
 * while GetTaperedBarInfo searches TaperedBarset. DeleteOrderedBarset forwards to DeleteBarset2.
 */
namespace MaterialManager.DataManager;

using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using MaterialManager;

/// <summary>
/// COM entry point to the MM framework.
/// </summary>
public partial class MaterialDataManager : IMaterialDataManager
{
    /// <summary>
    /// Gets the combined tapered barsets.
    /// </summary>
    /// <param name="barsetId">The barset id.</param>
    /// <param name="taperedbars">The tapered bars.</param>
    /// <exception cref="MmException">Barset with ID {0} does not exist.</exception>
    public void GetCombinedTaperedBarsets(string barsetId, ref MmBarset[] taperedbars)
    {
        // The barset must exist for the current job. Otherwise the method throws at the end and
        // taperedbars is left unchanged.
        var drBarset = MmDataSet.Barset.FindByBarsetIdJobNumber(barsetId, Constants.StrJobNumber);
        if (drBarset != null)
        {
            // releaseId stays 0 when no schedule line row matches. Only the main entry at index 0
            // uses it; sub entries take ReleaseId from their own tapered row.
            int releaseId = 0;
            var drScLineNo = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetId, drBarset.DrawingSheetId, drBarset.JobNumber, drBarset.LineNo);
            if (drScLineNo != null)
            {
                releaseId = drScLineNo.ReleaseId;
            }

            // TypeOfRange is compared as a string. These three codes are the same set that
            // IsMainTaperedBar and GetTaperedBarInfo use to mark tapered bars.
            if (drBarset.TypeOfRange.Equals("3") || drBarset.TypeOfRange.Equals("12") || drBarset.TypeOfRange.Equals("13"))
            {
                // The barset id goes through DoubleQuotes before it is embedded in the DataTable
                // filter expression. The job number constant is inserted as it is.
                var filterTaper = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber='{1}'", DoubleQuotes(barsetId), Constants.StrJobNumber);
                var drSubBarsetLines = MmDataSet.TaperedBarset.Select(filterTaper);
                if (drSubBarsetLines != null && drSubBarsetLines.Length > 0)
                {
                    // One extra slot is reserved because index 0 is filled with the main barset
                    // after this branch, so sub-rows start at 1. For example, 3 tapered rows give
                    // an array of length 4 with the sub entries at indexes 1 to 3.
                    taperedbars = new MmBarset[drSubBarsetLines.Length + 1];
                    int i = 1;
                    foreach (MaterialDataSet.TaperedBarsetRow taperedRow in drSubBarsetLines)
                    {
                        // Per-line fields such as barmark, quantity, billing codes and label notes
                        // come from the tapered row. The shared fields from BarSupportSymbol
                        // through UniqueId are copied from the parent barset row, so every sub
                        // entry carries the parent's TypeOfRange and Multiplier unless the
                        // combined-bar override below replaces the multiplier.
                        taperedbars[i] = new MmBarset();
                        taperedbars[i].Barmark = taperedRow.Barmark;
                        taperedbars[i].BarsetId = taperedRow.BarsetId;
                        taperedbars[i].LineNo = taperedRow.LineNo;
                        taperedbars[i].ReleaseId = taperedRow.ReleaseId;
                        taperedbars[i].IsStriked = taperedRow.IsStriked;
                        taperedbars[i].Quantity = taperedRow.Quantity;
                        taperedbars[i].BidItemId = taperedRow.BidItemId;
                        taperedbars[i].BidStructureId = taperedRow.BidStructureId;
                        taperedbars[i].BillingCodeId = taperedRow.BillingCodeId;
                        taperedbars[i].Coupler1BidItemId = taperedRow.Coupler1BidItemId;
                        taperedbars[i].Coupler1BillingCodeId = taperedRow.Coupler1BillingCodeId;
                        taperedbars[i].Coupler2BidItemId = taperedRow.Coupler2BidItemId;
                        taperedbars[i].Coupler2BillingCodeId = taperedRow.Coupler2BillingCodeId;
                        taperedbars[i].HiddenMultiplier = taperedRow.HiddenMultiplier;
                        taperedbars[i].BarLabelNotes = taperedRow.BarLabelNotes;
                        taperedbars[i].ExtraLabelNotes1 = taperedRow.ExtraLabelNotes1;
                        taperedbars[i].ExtraLabelNotes2 = taperedRow.ExtraLabelNotes2;
                        taperedbars[i].ExtraLabelNotes3 = taperedRow.ExtraLabelNotes3;
                        taperedbars[i].ExtraLabelNotes4 = taperedRow.ExtraLabelNotes4;
                        taperedbars[i].DisplaySpacing = taperedRow.DisplaySpacing;
                        taperedbars[i].BarsetNumber = taperedRow.BarsetNumber;
                        taperedbars[i].BarSupportSymbol = drBarset.BarSupportSymbol;
                        taperedbars[i].Description = drBarset.Description;
                        taperedbars[i].DrawingSheetId = drBarset.DrawingSheetId;
                        taperedbars[i].GroupId = drBarset.GroupId;
                        taperedbars[i].IsLocked = drBarset.IsLocked;
                        taperedbars[i].IssueType = drBarset.IssueType;
                        taperedbars[i].JobNumber = drBarset.JobNumber;
                        taperedbars[i].LockedReason = drBarset.LockedReason;
                        taperedbars[i].MemberId = drBarset.MemberId;
                        taperedbars[i].ModelName = drBarset.ModelName;
                        taperedbars[i].Multiplier = drBarset.Multiplier;
                        taperedbars[i].NoOfSupports = drBarset.NoOfSupports;
                        taperedbars[i].RevisionLevel = drBarset.RevisionLevel;
                        taperedbars[i].StageNo = drBarset.StageNo;
                        taperedbars[i].TypeOfRange = drBarset.TypeOfRange;
                        taperedbars[i].UniqueId = drBarset.UniqueId;

                        // When the line is combined, quantity and multiplier are taken from the
                        // first matching SchedulePageView row. If the view has no row for that
                        // line, the values copied above stay in place.
                        if (IsCombinedBar(taperedRow.DrawingSheetId, taperedRow.LineNo, 0))
                        {
                            var filter = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingSheetId = '{1}' AND LineNo = '{2}'", taperedRow.JobNumber, taperedRow.DrawingSheetId, taperedRow.LineNo);
                            var drView = MmDataSet.SchedulePageView.Select(filter);
                            if (drView != null && drView.Length > 0)
                            {
                                var viewRow = (MaterialDataSet.SchedulePageViewRow)drView[0];
                                // Qty is cast to int, which drops any fractional part; for
                                // example, 2.7 becomes 2.
                                taperedbars[i].Quantity = (int)viewRow.Qty;
                                // "*" maps to a multiplier of 1. Any other text is parsed as an
                                // integer with the invariant culture, for example "4" gives 4, and
                                // a non-numeric value throws FormatException.
                                if (viewRow.Multi == "*")
                                {
                                    taperedbars[i].Multiplier = 1;
                                }
                                else
                                {
                                    taperedbars[i].Multiplier = int.Parse(viewRow.Multi, CultureInfo.InvariantCulture);
                                }
                            }
                        }

                        i++;
                    }
                }
                else
                {
                    taperedbars = new MmBarset[1];
                }
            }
            else
            {
                // A barset that is not tapered returns an array holding only the main barset. A
                // tapered barset with no sub-rows also gets an array holding only the main barset.
                taperedbars = new MmBarset[1];
            }

            // The main entry is built for every barset that exists, whichever branch sized the
            // array. The caller's original array is always replaced, never filled in place.
            taperedbars[0] = new MmBarset();
            taperedbars[0].Barmark = drBarset.Barmark;
            taperedbars[0].BarsetId = drBarset.BarsetId;
            taperedbars[0].LineNo = drBarset.LineNo;
            // The release id comes from the schedule line lookup above rather than from the barset
            // row.
            taperedbars[0].ReleaseId = releaseId;
            taperedbars[0].IsStriked = drBarset.IsStriked;
            taperedbars[0].BidItemId = drBarset.BidItemId;
            taperedbars[0].BidStructureId = drBarset.BidStructureId;
            taperedbars[0].BillingCodeId = drBarset.BillingCodeId;
            taperedbars[0].Coupler1BidItemId = drBarset.Coupler1BidItemId;
            taperedbars[0].Coupler1BillingCodeId = drBarset.Coupler1BillingCodeId;
            taperedbars[0].Coupler2BidItemId = drBarset.Coupler2BidItemId;
            taperedbars[0].Coupler2BillingCodeId = drBarset.Coupler2BillingCodeId;
            taperedbars[0].HiddenMultiplier = drBarset.HiddenMultiplier;
            taperedbars[0].BarLabelNotes = drBarset.BarLabelNotes;
            taperedbars[0].ExtraLabelNotes1 = drBarset.ExtraLabelNotes1;
            taperedbars[0].ExtraLabelNotes2 = drBarset.ExtraLabelNotes2;
            taperedbars[0].ExtraLabelNotes3 = drBarset.ExtraLabelNotes3;
            taperedbars[0].ExtraLabelNotes4 = drBarset.ExtraLabelNotes4;
            taperedbars[0].DisplaySpacing = drBarset.DisplaySpacing;
            taperedbars[0].BarsetNumber = drBarset.BarsetNumber;
            taperedbars[0].BarSupportSymbol = drBarset.BarSupportSymbol;
            taperedbars[0].Description = drBarset.Description;
            taperedbars[0].DrawingSheetId = drBarset.DrawingSheetId;
            taperedbars[0].GroupId = drBarset.GroupId;
            taperedbars[0].IsLocked = drBarset.IsLocked;
            taperedbars[0].IssueType = drBarset.IssueType;
            taperedbars[0].JobNumber = drBarset.JobNumber;
            taperedbars[0].LockedReason = drBarset.LockedReason;
            taperedbars[0].MemberId = drBarset.MemberId;
            taperedbars[0].ModelName = drBarset.ModelName;
            taperedbars[0].Multiplier = drBarset.Multiplier;
            taperedbars[0].NoOfSupports = drBarset.NoOfSupports;
            // This quantity is the default. The combined-bar check below may overwrite it with the
            // view quantity, the same way as for the sub entries.
            taperedbars[0].Quantity = drBarset.Quantity;
            taperedbars[0].RevisionLevel = drBarset.RevisionLevel;
            taperedbars[0].StageNo = drBarset.StageNo;
            taperedbars[0].TypeOfRange = drBarset.TypeOfRange;
            taperedbars[0].UniqueId = drBarset.UniqueId;
            // This applies the same SchedulePageView override to the main entry, with "*" again
            // mapping to a multiplier of 1.
            if (IsCombinedBar(drBarset.DrawingSheetId, drBarset.LineNo, 0))
            {
                var filter = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingSheetId = '{1}' AND LineNo = '{2}'", drBarset.JobNumber, drBarset.DrawingSheetId, drBarset.LineNo);
                var drView = MmDataSet.SchedulePageView.Select(filter);
                if (drView != null && drView.Length > 0)
                {
                    var viewRow = (MaterialDataSet.SchedulePageViewRow)drView[0];
                    taperedbars[0].Quantity = (int)viewRow.Qty;
                    if (viewRow.Multi == "*")
                    {
                        taperedbars[0].Multiplier = 1;
                    }
                    else
                    {
                        taperedbars[0].Multiplier = int.Parse(viewRow.Multi, CultureInfo.InvariantCulture);
                    }
                }
            }
        }
        else
        {
            // The message embeds the id exactly as the caller passed it.
            throw new MmException(string.Format(CultureInfo.InvariantCulture, "Barset with ID {0} does not exist.", barsetId));
        }
    }

    /// <summary>
    /// Determines whether the specified drawing sheet id is main tapered bar.
    /// </summary>
    /// <param name="drawingSheetId">The drawing sheet id.</param>
    /// <param name="lineNo">The line no.</param>
    /// <param name="isTaperedBar">if set to <c>true</c> [is tapered bar].</param>
    /// <param name="isMainTaperedBar">if set to <c>true</c> [is main tapered bar].</param>
    public void IsMainTaperedBar(int drawingSheetId, int lineNo, ref bool isTaperedBar, ref bool isMainTaperedBar)
    {
        // Only the first matching ScheduleLineBarset row is examined. Duplicate rows for the same
        // sheet and line do not change the result.
        var filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId='{1}' AND LineNo = '{2}'", Constants.StrJobNumber, drawingSheetId, lineNo);
        var drView = MmDataSet.ScheduleLineBarset.Select(filter);
        if (drView != null && drView.Length > 0)
        {
            var viewRow = (MaterialDataSet.ScheduleLineBarsetRow)drView[0];

            // A schedule line with one of the tapered range codes is reported as the main bar of a
            // tapered set. Any other code is reported as an ordinary bar.
            if (viewRow.TypeOfRange == "3" || viewRow.TypeOfRange == "12" || viewRow.TypeOfRange == "13")
            {
                isTaperedBar = true;
                isMainTaperedBar = true;
            }
            else
            {
                isTaperedBar = false;
                isMainTaperedBar = false;
            }
        }
        else
        {
            // A line with no schedule row is reported as a tapered sub bar without checking
            // TaperedBarset. GetTaperedBarInfo does check that table and can report such a line as
            // not tapered.
            isTaperedBar = true;
            isMainTaperedBar = false;
        }
    }

    /// <summary>
    /// Gets the tapered bar information.
    /// </summary>
    /// <param name="drawingSheetId">The drawing sheet id.</param>
    /// <param name="lineNo">The line no.</param>
    /// <param name="isTaperedBar">if set to <c>true</c> [is tapered bar].</param>
    /// <param name="isMainTaperedBar">if set to <c>true</c> [is main tapered bar].</param>
    /// <param name="noOfSubTaperedBars">The no of sub tapered bars.</param>
    /// <param name="taperedBarIndex">Index of the tapered bar.</param>
    public void GetTaperedBarInfo(int drawingSheetId, int lineNo, ref bool isTaperedBar, ref bool isMainTaperedBar, ref int noOfSubTaperedBars, ref int taperedBarIndex)
    {
        // The outputs are reset first, so every non-tapered result reports 0 sub bars and an index
        // of -1.
        noOfSubTaperedBars = 0;
        taperedBarIndex = -1;
        string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId='{1}' AND LineNo = '{2}'", Constants.StrJobNumber, drawingSheetId, lineNo);
        var drView = MmDataSet.ScheduleLineBarset.Select(filter);
        if (drView != null && drView.Length > 0)
        {
            var viewRow = (MaterialDataSet.ScheduleLineBarsetRow)drView[0];

            if (viewRow.TypeOfRange == "3" || viewRow.TypeOfRange == "12" || viewRow.TypeOfRange == "13")
            {
                // Sub bars are counted as the tapered rows on the same sheet and barset whose
                // BarsetLineNo equals the main line's LineNo. The main bar itself gets index 0.
                filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND BarsetId='{1}' AND BarsetLineNo='{2}'", viewRow.DrawingSheetId, DoubleQuotes(viewRow.BarsetId), viewRow.LineNo);
                noOfSubTaperedBars = MmDataSet.TaperedBarset.Select(filter).Length;
                taperedBarIndex = 0;
                isTaperedBar = true;
                isMainTaperedBar = true;
            }
            else
            {
                isTaperedBar = false;
                isMainTaperedBar = false;
            }
        }
        else
        {
            // When no schedule row exists, the line is looked up in TaperedBarset by sheet and
            // line only. This filter does not include the job number.
            filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND LineNo='{1}'", drawingSheetId, lineNo);
            var drViewTaper = MmDataSet.TaperedBarset.Select(filter);
            if (drViewTaper != null && drViewTaper.Length > 0)
            {
                var iRow = (MaterialDataSet.TaperedBarsetRow)drViewTaper[0];
                // The siblings are counted through the first matching row's parent line
                // (BarsetLineNo), so the count includes this row itself. For example, a sub bar
                // with two siblings reports 3.
                filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND BarsetId='{1}' AND BarsetLineNo='{2}'", iRow.DrawingSheetId, DoubleQuotes(iRow.BarsetId), iRow.BarsetLineNo);
                noOfSubTaperedBars = MmDataSet.TaperedBarset.Select(filter).Length;
                // The index comes from the row's TaperedId, whereas a main bar reports 0.
                taperedBarIndex = iRow.TaperedId;
                isTaperedBar = true;
                isMainTaperedBar = false;
            }
            else
            {
                isTaperedBar = false;
                isMainTaperedBar = false;
            }
        }
    }

    /// <summary>
    /// Deletes the ordered barset.
    /// </summary>
    /// <param name="barsetId">The barset identifier.</param>
    public void DeleteOrderedBarset(string barsetId)
    {
        // Both flags are passed as true to DeleteBarset2; their effect is defined there.
        this.DeleteBarset2(barsetId, true, true);
    }
}
