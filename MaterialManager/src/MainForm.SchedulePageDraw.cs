/*
 * Custom-draws each cell of the schedule-page grid. It first marks page breaks with a red line,
 * then chooses per column what text to show for rows that carry a barmark. For rows without a
 * barmark it draws notes text, extended-leg dimension labels, or a shape diagram picture that
 * spans several rows. The bound SchedulePageViewRow is compared with the row above it (stepping
 * over extended-barmark child lines) so that repeated values can be blanked. Most branches set
 * e.DisplayText, leave e.Handled false and return so the grid paints that text itself; branches
 * that paint directly set e.Handled true and shrink the clip to an empty rectangle. Formatting
 * goes through MmDataManager and its units manager, while the strike-out format, segregation
 * settings, page length and working directory come from state shared across the form.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using System.Windows.Forms;
using MaterialManager.DataManager;
using System.IO;
using System.Drawing;
using DevExpress.XtraPrinting;
using MaterialManager;
using System.Globalization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Win32;
using DevExpress.XtraEditors.Controls;
using CommonDialogsLibrary;
using ECountry = MaterialManager.DataManager.ECountry;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Ribbon;
using CDL = CommonDialogsLibrary;
using System.Globalization;
namespace MaterialManager
{
    public partial class MainForm
    {
          #region Event Handlers
    /// <summary>
    /// Grid CustomDrawCell handler, raised for each cell the grid paints, so every column branch
    /// returns as soon as its text is settled. The order of the blocks matters: page-break lines
    /// are drawn before any return, the blank-line strike-out check runs before every column
    /// branch, and a column that matches none of the named branches falls through to the
    /// non-barmark drawing code further down.
    /// </summary>
    private void schedPageGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            // These three values are filled through ref by IsUnformattableDimension; each
            // dimension branch resets them before the call so nothing carries over from an earlier
            // branch.
            bool bNoFormatting = false;
            double dimensionValue = 0;
            double oneDCurvedDimValue = 0;

            // Negative row handles have no data row behind them, so there is nothing to format or
            // draw.
            if (e.RowHandle < 0)
                return;
            // The cast assumes the grid is bound to the SchedulePageView table; GetDataRow yields
            // null when the handle has no data row.
            MaterialDataSet.SchedulePageViewRow dr = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(e.RowHandle);

            // EXTD-BARMARK
            if (dr == null)
                return;

            // The row above is used to suppress repeated values in text columns. For the first row
            // the handle is -1, which has no data row, so this stays null and is passed to the
            // comparisons as it is.
            MaterialDataSet.SchedulePageViewRow prevSchedulePageViewRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(e.RowHandle - 1);
            // When the row above is an extended-barmark child line, the comparison must use the
            // line those children belong to rather than the child itself.
            if (prevSchedulePageViewRow != null && MaterialManager.DataManager.ExtendedBarmarkUtility.IsExtendedBarmarkChildLine(prevSchedulePageViewRow))
            {
                // Steps back past the child lines. Example: drawing handle 10 when handle 9 is a
                // child with ExtdRowNo 2 reads handle 10 - 1 - 2 = 7.
                prevSchedulePageViewRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(e.RowHandle - 1 - MaterialManager.DataManager.ExtendedBarmarkUtility.ExtdRowNoValue(prevSchedulePageViewRow));
            }
          
            // With a fixed schedule length, page breaks fall every linesPerPage rows; otherwise
            // breaks are flags stored per drawing sheet and line.
            if (fixedScheduleLength == true)
            {
                // Row 0 never gets a break line. Example: with linesPerPage 40, rows 40, 80 and
                // 120 get a red line along their top edge.
                if ((e.RowHandle > 0) && (e.RowHandle % linesPerPage == 0))
                {
                    // Graphics.Clip returns a new Region, so the saved copy is put back afterwards
                    // and then disposed.
                    System.Drawing.Region oldRegion = e.Graphics.Clip;
                    System.Drawing.Rectangle newRegion = e.Bounds;
                    // Enlarging the clip by 100 pixels on each side keeps the 2-pixel line from
                    // being cut off at the cell edges.
                    newRegion.Inflate(100, 100);
                    e.Graphics.SetClip(newRegion);
                    System.Drawing.Pen printPen = new System.Drawing.Pen(System.Drawing.Brushes.Red, 2);
                    e.Graphics.DrawLine(printPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                    printPen.Dispose();
                    // Restoring the original clip keeps the rest of the cell painting inside the
                    // cell.
                    e.Graphics.SetClip(oldRegion, System.Drawing.Drawing2D.CombineMode.Replace);
                    oldRegion.Dispose();
                }
            }
            else
            {
                // Explicit page-break flags are looked up by drawing sheet id and line number; row
                // 0 is skipped as above.
                if ((e.RowHandle > 0) && (MmDataManager.IsLineFlaggedAsPageBreak(dr.DrawingSheetId, dr.LineNo)))
                {
                    // Same clip-save, draw and restore sequence as the fixed-length case.
                    System.Drawing.Region oldRegion = e.Graphics.Clip;
                    System.Drawing.Rectangle newRegion = e.Bounds;
                    newRegion.Inflate(100, 100);
                    e.Graphics.SetClip(newRegion);
                    System.Drawing.Pen printPen = new System.Drawing.Pen(System.Drawing.Brushes.Red, 2);
                    e.Graphics.DrawLine(printPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                    printPen.Dispose();
                    e.Graphics.SetClip(oldRegion, System.Drawing.Drawing2D.CombineMode.Replace);
                    oldRegion.Dispose();
                }
            }
            #region local variables
            // Read once into locals because the segregated-column setting is consulted by many of
            // the column branches below.
            string strSegregatedColName = SegregatedColumnName;
            bool blnDisplaySegregated=DisplaySegregatedItemOnFirstLine;
            #endregion

            // draw value in the cell only if the barmark is not null
            if (dr.IsBarmarkNull() == false)
            {
                // Filled through ref by the units manager and bar-size formatters; the same string
                // is reused by whichever single branch runs.
                string formattedString = string.Empty;

                #region strikeout - blank out
                // crt-004
                if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                {
                    e.DisplayText = string.Empty;
                    e.Handled = false;
                    return;
                }
                #endregion strikeout - blank out

        

                #region Extended dimension
                // Extended dimension columns carry a name prefix; the feature must be enabled, at
                // least one extended dimension defined, and the column name must start with the
                // prefix.
                if (MmDataManager.ExtendedBarDimensions.Count > 0 && MmDataManager.ExtendedBarDimensionsFeatureEnabled && (e.Column.Name).StartsWith(extdColumnNamePrefix))
                {
                    // The column name with the prefix removed is both the key into
                    // ExtendedBarDimensions and the name of the data column read from the row.
                    string cleanColumnName = e.Column.Name.Replace(extdColumnNamePrefix, "");
                    if (MmDataManager.ExtendedBarDimensions.Contains(cleanColumnName))
                    {
                        bNoFormatting = false;
                        dimensionValue = 0;
                        oneDCurvedDimValue = 0;
                        // Decides from the barmark and dimension name whether the value must be
                        // shown unformatted; when it must, the raw value comes back in
                        // dimensionValue. The curved-dimension value is also returned but not used
                        // here.
                        MmDataManager.IsUnformattableDimension(dr.Barmark, cleanColumnName, ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                        if (bNoFormatting == true)
                        {
                            // Invariant culture keeps the decimal separator as '.' whatever the
                            // user's locale.
                            e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            dimensionValue = 0;

                            // Reads the row value only when the column holds data; the cast
                            // unboxes, so the column must hold a double.
                            if ((dr[cleanColumnName] != System.DBNull.Value) && (dr[cleanColumnName] != null))
                                dimensionValue = (double)dr[cleanColumnName];

                            // A zero dimension shows as an empty cell rather than as a formatted
                            // zero.
                            if (dimensionValue == 0 || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                            {
                                e.DisplayText = string.Empty;
                            }
                            else
                            {
                                // The units manager turns the stored number into the display text
                                // for the current unit system.
                                MmDataManager.MmUnitsManager.GetFormattedDimension(dimensionValue, ref formattedString);
                                e.DisplayText = formattedString;
                            }
                        }
                        // Handled false lets the grid paint e.DisplayText with its own appearance.
                        e.Handled = false;
                        return;
                    }
                }
                #endregion Extended dimension

                #region Dimension A
                // Dimension A: either the raw unformattable value, an empty cell for zero, or the
                // units-manager formatting of dr.A. The columns B to K, O and R below repeat these
                // steps with their own letter and row property.
                if (e.Column.Name == "colDimA")
                {

                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    // The dimension letter passed here must match the letter the barmark's shape
                    // uses for this dimension.
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "A", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // A value of exactly 0 means the dimension is not used by this row, so
                        // nothing is printed.
                        if ((dr.A == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.A, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension A

                #region Dimension B
                // Dimension B, formatted from dr.B with the name "B" by the same steps as A.
                if (e.Column.Name == "colDimB")
                {

                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "B", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.B == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.B, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension B

                #region Dimension C
                // Dimension C, formatted from dr.C with the name "C" by the same steps as A.
                if (e.Column.Name == "colDimC")
                {

                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "C", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.C == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;

                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.C, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension C

                #region Dimension D
                // Dimension D, formatted from dr.D with the name "D" by the same steps as A.
                if (e.Column.Name == "colDimD")
                {
                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "D", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.D == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.D, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }

                    e.Handled = false;
                    return;
                }

                #endregion Dimension D

                #region Dimension E
                // Dimension E, formatted from dr.E with the name "E" by the same steps as A.
                if (e.Column.Name == "colDimE")
                {
                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "E", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.E == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.E, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension E

                #region Dimension F
                if (e.Column.Name == "colDimF" || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                {

                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    // Dimension F is formatted from dr.F with the name "F" by the same steps as A.
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "F", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.F == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.F, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension F

                #region Dimension G
                // Dimension G, formatted from dr.G with the name "G" by the same steps as A.
                if (e.Column.Name == "colDimG")
                {

                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "G", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.G == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.G, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension G

                #region Dimension H
                // Dimension H, formatted from dr.H with the name "H" by the same steps as A.
                if (e.Column.Name == "colDimH")
                {
                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "H", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.H == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.H, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension H

                #region Dimension I
                // Dimension I, formatted from dr.I with the name "I" by the same steps as A.
                if (e.Column.Name == "colDimI")
                {

                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "I", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.I == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.I, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension I

                #region Dimension J
                // Dimension J, formatted from dr.J with the name "J" by the same steps as A.
                if (e.Column.Name == "colDimJ")
                {

                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "J", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.J == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.J, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                #endregion Dimension J

                #region Dimension K
                // Dimension K, formatted from dr.K with the name "K" by the same steps as A.
                if (e.Column.Name == "colDimK")
                {

                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "K", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.K == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.K, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Dimension K

                #region Dimension O
                // Dimension O, formatted from dr.O with the name "O" by the same steps as A.
                if (e.Column.Name == "colDimO")
                {
                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "O", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.O == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.O, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Dimension O

                #region Dimension R

                // Dimension R follows the A steps, with one extra switch applied afterwards.
                if (e.Column.Name == "colDimR")
                {
                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "R", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.R == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.R, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    // When the R dimension is disabled the column is emptied after formatting, so
                    // even an unformattable raw value is hidden.
                    if (MmDataManager.DisableRDimension)
                    {
                        e.DisplayText = string.Empty;
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Dimension R

                #region R Dimension - Back Ward Compatibility
                // A second column name bound to the same R value; it gets identical formatting and
                // the same disable switch as colDimR.
                if (e.Column.Name == "colR")
                {
                    bNoFormatting = false;
                    dimensionValue = 0;
                    oneDCurvedDimValue = 0;
                    MmDataManager.IsUnformattableDimension(dr.Barmark, "R", ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                    if (bNoFormatting == true)
                    {
                        e.DisplayText = dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if ((dr.R == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.R, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    if (MmDataManager.DisableRDimension)
                    {
                        e.DisplayText = string.Empty;
                    }
                    e.Handled = false;
                    return;
                }
                #endregion R Dimension - Back Ward Compatibility

                #region Dimlength Column
                // Cut length column. It honours the segregated-display setting and suppresses zero
                // values.
                if (e.Column.Name == "colDimLength")
                {

                    // Segregated mode applies only when the setting is on and the configured
                    // segregated column maps to this column; then only the segregated line shows
                    // the length and the other lines are left empty.
                    if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colDimLength"))
                    {
                        // IsSegregatedLine is keyed by drawing sheet id and line number, the same
                        // pair used for page-break flags.
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)))
                        {
                            if ((dr.Length == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                            {
                                e.DisplayText = string.Empty;
                            }
                            else
                            {
                                MmDataManager.MmUnitsManager.GetFormattedDimension(dr.Length, ref formattedString);
                                e.DisplayText = formattedString;
                            }
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        if ((dr.Length == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(dr.Length, ref formattedString);
                            // Only the non-segregated path passes the formatted length through
                            // FormatImperialDimension before display.
                            FormatImperialDimension(ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Dimlength Column
             
                // Gross and net length are handled by a shared helper that returns true when it
                // has dealt with this column, in which case drawing stops here.
                if (GetFormattedDisplayDimensionValue(e, gridColFormattedGrossLength, dr.GrossLength, dr, strSegregatedColName, blnDisplaySegregated))
                    return;

                if (GetFormattedDisplayDimensionValue(e, gridColFormattedNetLength, dr.NetLength, dr, strSegregatedColName, blnDisplaySegregated))
                    return;

                #region TotalBarLength Column
                // Total bar length, built like the cut length column but formatted with the
                // total-dimension formatter.
                if (e.Column.Name == "colTotalBarLength")
                {
                    if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colTotalBarLength"))
                    {
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)))
                        {
                            // Zero totals and struck blank-line rows show nothing on the
                            // segregated line.
                            if ((dr.TotalLength == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                            {
                                e.DisplayText = string.Empty;
                            }
                            else
                            {
                                MmDataManager.MmUnitsManager.GetFormattedTotalDimension(dr.TotalLength, ref formattedString);
                                e.DisplayText = formattedString;
                            }
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        if ((dr.TotalLength == 0) || ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedTotalDimension(dr.TotalLength, ref formattedString);
                            // Again only the non-segregated path gets the extra imperial
                            // formatting.
                            FormatImperialDimension(ref formattedString);
                            e.DisplayText = formattedString;
                        }
                    }

                    e.Handled = false;
                    return;
                }
                #endregion TotalBarLength Column

                #region PerBarWeight column
                // Per-bar weight. Unlike the length columns a zero weight is still formatted and
                // shown.
                if (e.Column.Name == "colPerBarWeight")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colPerBarWeight"))
                    {
                        // In segregated mode a row also shows its weight when its schedule sheet
                        // is locked, not only when it is the segregated line.
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)) || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo))
                        {
                            MmDataManager.MmUnitsManager.GetFormattedWeight(dr.WeightPerBar, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        MmDataManager.MmUnitsManager.GetFormattedWeight(dr.WeightPerBar, ref formattedString);
                        e.DisplayText = formattedString;
                    }

                    e.Handled = false;
                    return;
                }


                #endregion PerBarWeight column

                #region TotWeight column
                // Total weight, with the same strike-out, segregation and locked-sheet rules as
                // per-bar weight but formatted with the total-weight formatter.
                if (e.Column.Name == "colTotWeight")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colTotWeight"))
                    {
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)) || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo))
                        {
                            MmDataManager.MmUnitsManager.GetFormattedTotalWeight(dr.TotalWeight, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        MmDataManager.MmUnitsManager.GetFormattedTotalWeight(dr.TotalWeight, ref formattedString);
                        e.DisplayText = formattedString;
                    }

                    e.Handled = false;
                    return;
                }
                #endregion TotWeight column

                #region Display bar size
                // Bar size text is built from the row's type, diameter and bar size by
                // MmDataManager, under the same segregation and locked-sheet rules.
                if (e.Column.Name == "colDisplayBarSize")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colDisplayBarSize"))
                    {
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)) || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo))
                        {
                            MmDataManager.GetFormattedBarSize(dr.Type, dr.Diameter, dr.BarSize, ref formattedString);
                            e.DisplayText = formattedString;
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        MmDataManager.GetFormattedBarSize(dr.Type, dr.Diameter, dr.BarSize, ref formattedString);
                        e.DisplayText = formattedString;
                    }

                    e.Handled = false;
                    return;
                }
                #endregion Display bar size

                #region Barmark Column
                // Barmark column: a barmark identical to the one on the comparison row above is
                // left blank, so a run of rows with the same mark prints the mark once.
                if (e.Column.Name == "colBarmark")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }

                    // The comparison row is the previous row, or its base line when the previous
                    // row is an extended child; for the first row it is null.
                    if (dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "Barmark"))
                    {
                        e.DisplayText = string.Empty;
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }

                    e.Handled = false;
                    return;
                }
                #endregion Barmark Column

                #region MemberTitle1 Column
                // Member title: in segregated mode it is blanked when it repeats the row above; if
                // it differs, the text the grid already prepared is kept.
                if (e.Column.Name == "colMemberTitle1")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colMemberTitle1"))
                    {
                        if (dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "MemberTitle"))
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        // Outside segregated mode the title is always shown, even when it repeats.
                        e.DisplayText = e.CellValue.ToString();
                    }


                    e.Handled = false;
                    return;
                }
                #endregion MemberTitle1 Column

                #region MemberDescription1 Column
                // Member description is blanked whenever it repeats the row above, regardless of
                // the segregated setting.
                if (e.Column.Name == "colMemberDescription1")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    if (dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "MemberDescription"))
                    {
                        e.DisplayText = string.Empty;
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }

                    e.Handled = false;
                    return;
                }
                #endregion MemberDescription1 Column

                #region ReleaseDescription Column
                // Release description follows the same repeat-suppression rule as member
                // description.
                if (e.Column.Name == "colReleaseDescription1")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    if (dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "ReleaseDescription"))
                    {
                        e.DisplayText = string.Empty;
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }

                    e.Handled = false;
                    return;
                }
                #endregion ReleaseDescription Column

                #region Multiplier Column
                // Multiplier: the value shows on the segregated line or on locked sheets when
                // segregation applies to this column, and on every row otherwise.
                if (e.Column.Name == "colMultiplier")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colMultiplier"))
                    {
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)) || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo))
                        {
                            e.DisplayText = e.CellValue.ToString();
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }

                    e.Handled = false;
                    return;
                }
                #endregion Multiplier Column

                #region Shape column
                // Shape code, using the same segregation and locked-sheet rule as the multiplier.
                if (e.Column.Name == "colShapeCode")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colShapeCode"))
                    {
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)) || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo))
                        {
                            e.DisplayText = e.CellValue.ToString();
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }

                    e.Handled = false;
                    return;
                }
                #endregion Shape column

                #region TotalQuantity
                // Total quantity is blanked when it is positive and equal to the row above; zero
                // and negative quantities are printed even when repeated.
                if (e.Column.Name == "colTotalQuantity")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    if (dr.TotalQuantity > 0 && dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "TotalQuantity"))
                    {
                        e.DisplayText = string.Empty;
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }

                    e.Handled = false;
                    return;
                }
                #endregion TotalQuantity

                #region TotQtyPerMember column
                // Quantity per member, using the same segregation and locked-sheet rule as the
                // multiplier.
                if (e.Column.Name == "colTotQtyPerMember")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colTotQtyPerMember"))
                    {
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)) || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo))
                        {
                            e.DisplayText = e.CellValue.ToString();
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }

                    e.Handled = false;
                    return;
                }
                #endregion TotQtyPerMember column

                #region Type column
                // Type column: under segregation it is shown only when it differs from the row
                // above, compared on the column's bound field name.
                if (e.Column.Name == "colType")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colType"))
                    {
                        if ((!dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, e.Column.FieldName)))
                            e.DisplayText = e.CellValue.ToString();
                        else
                            e.DisplayText = string.Empty;
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Type column

                #region Type Size column
                // Type and size are joined without a separator; for example Type "T" and BarSize
                // "12" give "T12".
                if (e.Column.Name == "colTypeSize")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colTypeSize"))
                    {
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)) || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo))
                        {
                            e.DisplayText = dr.Type + dr.BarSize;
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = dr.Type + dr.BarSize;
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Type Size column

                #region Revision Mark
                // Revision mark: the hide check on revision level and mark runs before the
                // strike-out and segregation rules and overrides them.
                if (e.Column.Name == "colRevisionMark")
                {
                    // RevisionLevel is cast to int before the check.
                    if (MmDataManager.ShouldHideRevisionMark((int)dr.RevisionLevel, dr.RevisionMark))
                    {
                        e.DisplayText = string.Empty;
                        e.Handled = false;
                        return;
                    }
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    else if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colRevisionMark"))
                    {
                        if ((IsSegregatedLine(dr.DrawingSheetId, dr.LineNo)) || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo))
                        {
                            e.DisplayText = e.CellValue.ToString();
                        }
                        else
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }

                    e.Handled = false;
                    return;
                }

                #endregion Revision Mark

                #region Release Number
                // Release number: under segregation it is blanked when it repeats the row above,
                // otherwise shown as is.
                if (e.Column.Name == "colReleaseNumber")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }

                    if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colReleaseNumber"))
                    {
                        if (dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "ReleaseNumber"))
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Release Number

                #region SubRelease
                // Sub-release, with the same repeat rule as the release number.
                if (e.Column.Name == "colSubRelease")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }
                    if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, "colSubRelease"))
                    {
                        if (dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "SubRelease"))
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }
                    e.Handled = false;
                    return;
                }
                #endregion SubRelease

                #region Notes
                // first row will have barmark in all the sheeets, 2nd row onwards notes column 
                // will have *CADSDUMMY* shown on those sheets where the previous line item have 
                // barmarks shown especially on ABSTRACT view
                if (e.Column.Name == "colNotes")
                {
                    // Only the dummy marker is replaced; this branch does not return, so a barmark
                    // row's notes cell carries on through the code below and is finally painted by
                    // the grid.
                    if (dr.Notes == "*CADSDUMMY*")
                        e.DisplayText = string.Empty;
                }
                #endregion Notes

                #region Bid Item Formatted
                // Bid item: under segregation it is blanked when it repeats the row above, using
                // the column's own name for the segregation mapping.
                if (e.Column.Name == "colBidItemFormatted")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }

                    if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, e.Column.Name))
                    {
                        if (dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "BidItem"))
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Bid Item Formatted

                #region Bid Structure Formatted
                // Bid structure, with the same repeat rule as bid item.
                if (e.Column.Name == "colBidStructureFormatted")
                {
                    if ((dr.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                    {
                        e.DisplayText = string.Empty;
                    }

                    if (blnDisplaySegregated && MapSegregatedColumnWithScheduleView(strSegregatedColName, e.Column.Name))
                    {
                        if (dr.IsThisColumnValueSameForTheseRows(dr, prevSchedulePageViewRow, "BidStructure"))
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                    else
                    {
                        e.DisplayText = e.CellValue.ToString();
                    }
                    e.Handled = false;
                    return;
                }
                #endregion Bid Structure Formatted
            }

            #region Left bound condition
            // Works out the x position used when text or a diagram is drawn straight onto a
            // non-barmark row, so that the drawing starts at one shared origin rather than at each
            // cell's own left edge.
            int iLeft = e.Bounds.Left;
            // The notes cell is shifted right by the widths of the first two visible columns.
            if (e.Column.Name == "colNotes")
            {
                iLeft = iLeft + gridViewSchedulePage.VisibleColumns[0].Width + gridViewSchedulePage.VisibleColumns[1].Width;
                // The notes column tooltip is cleared.
                e.Column.ToolTip = string.Empty;
            }
            else if (e.Column.Name == "colBarMarkDiagram")
            {
                // The barmark-diagram cell is shifted right by the width of the second visible
                // column.
                iLeft = iLeft + gridViewSchedulePage.VisibleColumns[1].Width;
            }
            else
            {
                // Any other cell walks back over the visible columns from index 2 up to itself.
                // Example: column 2 at x 100 width 50, column 3 width 60, drawing column 4 at x
                // 210 gives 210 - 2 - 50 - 60 = 98, the left of column 2 minus 2. Each cell then
                // paints the same string from the same origin, so the visible pieces line up
                // across the columns.
                iLeft = iLeft - 2;
                for (int ctr = 2; ctr < gridViewSchedulePage.VisibleColumns.Count; ctr++)
                {
                    if (e.Column.Name == gridViewSchedulePage.VisibleColumns[ctr].Name)
                        break;
                    else
                        iLeft = iLeft - gridViewSchedulePage.VisibleColumns[ctr].Width;
                }
             }
            #endregion Left bound condition
            // True for rows with no barmark that are not diagram lines; these rows carry only note
            // text.
            bool blnDimensionFlagNA=dr.IsBarmarkNull() && !dr.IsDiagramLine;
            if (MmDataManager.DisplayExtendedLegDimsInMultipleRows)
            {
                // When extended legs are shown in separate rows, those extended lines are left for
                // the dimension labelling below instead of being treated as note rows.
                blnDimensionFlagNA = blnDimensionFlagNA && !(MaterialManager.DataManager.ExtendedBarmarkUtility.IsExtendedBarmarkLine(dr));
            }
            // we are skipping from the 7th value onwards, Notes column
            if (blnDimensionFlagNA)
            {
                string noteVal = string.Empty;
                // A null or empty note draws an empty string; the dummy marker draws a single
                // space.
                if (string.IsNullOrEmpty(dr.Notes) == false)
                {
                    if (dr.Notes.CompareTo("*CADSDUMMY*") == 0)
                    {
                        noteVal = " ";
                    }
                    else
                    {
                        noteVal = dr.Notes;
                    }
                }

                // Drawn at the shared origin worked out above so the note reads as one line
                // running across the columns.
                e.Graphics.DrawString(noteVal, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), iLeft, e.Bounds.Top);
                // this bit is very important otherwise the column will show some other value
                e.Handled = true;

                // precaution store everything from our point of view and just leave it
                e.Graphics.SetClip(new System.Drawing.Rectangle(0, 0, 0, 0));
            }

            // Extended leg rows without a barmark show the parent barmark's extended dimensions as
            // labelled text such as "A2 = value".
            if (MmDataManager.DisplayExtendedLegDimsInMultipleRows && dr.IsBarmarkNull()
                && (MaterialManager.DataManager.ExtendedBarmarkUtility.IsExtendedBarmarkLine(dr)))
            {
                // Quantity is never repeated on extended leg rows.
                if (e.Column.Name == "colTotalQuantity")
                {
                    e.DisplayText = string.Empty;
                    e.Handled = false;
                    return;
                }
                // Non-dimension columns keep the name "UnKnown", which is not a supported
                // dimension, so they end with an empty cell.
                string dimName = "UnKnown";
                if (e.Column.Name.StartsWith("colDim"))
                {
                    // Removes the six characters of "colDim"; for example "colDimA" becomes "A".
                    dimName = e.Column.Name.Remove(0, 6);
                }
                if (MaterialDataManager.SupportedDimensions.Contains(dimName))
                {
                    try
                    {
                        string formatVal = string.Empty;
                        // The extended row number is appended to get the parent's column name, so
                        // column A on extended row 2 reads column "A2".
                        dimName = dimName + dr.ExtdRowNo.ToString();

                        // find if the previous line has value for extended column
                        MaterialDataSet.SchedulePageViewRow previousSchedulePageViewRow = null;
                        // Walks upward from RowHandle minus ExtdRowNo, one row further each pass,
                        // until a row with a barmark is found. Example: handle 12 with ExtdRowNo 2
                        // starts at handle 10, then tries 9, 8 and so on.
                        int iSearchCtr = 0;
                        do
                        {
                            int svrIndex = e.RowHandle - (dr.ExtdRowNo + iSearchCtr);
                            if (svrIndex >= 0)
                                previousSchedulePageViewRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(svrIndex);
                            // Running off the top of the grid or reaching a missing row returns
                            // with the cell left to the grid's default painting.
                            if (previousSchedulePageViewRow == null || svrIndex < 0)
                            {
                                // hope this never happens because arrangement above should have ensured 
                                // we get proper rows
                                return;
                            }
                            iSearchCtr++;
                        } while (previousSchedulePageViewRow.IsBarmarkNull());

                        // The label is produced only when the view table really has the combined
                        // column, such as "A2".
                        if (MmDataManager.MmDataSet.SchedulePageView.Columns.Contains(dimName) && (previousSchedulePageViewRow.IsBarmarkNull()) == false)
                        {
                            bNoFormatting = false;
                            dimensionValue = 0;
                            oneDCurvedDimValue = 0;
                            // Labels are left-aligned so the "name = value" text starts at the
                            // cell edge.
                            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                            // The unformattable check runs against the parent barmark, with the
                            // combined name such as "A2".
                            MmDataManager.IsUnformattableDimension(previousSchedulePageViewRow.Barmark, dimName, ref bNoFormatting, ref dimensionValue, ref oneDCurvedDimValue);
                            if (bNoFormatting == true)
                            {
                                // Raw values keep the invariant decimal point, for example "A2 =
                                // 150.5".
                                e.DisplayText = dimName + " = " + dimensionValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                // A zero value or a struck parent row in blank-line mode gives an
                                // empty cell. Any exception inside the try, such as an unboxing
                                // failure, ends with the empty text set below.
                                if (((double)previousSchedulePageViewRow[dimName] == 0) || ((previousSchedulePageViewRow.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                                {
                                    e.DisplayText = string.Empty;
                                }
                                else
                                {
                                    MmDataManager.MmUnitsManager.GetFormattedDimension((double)previousSchedulePageViewRow[dimName], ref formatVal);
                                    e.DisplayText = dimName + " = " + formatVal;
                                }
                            }

                            e.Handled = false;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // Reached when the column is not a supported dimension, the combined column is
                // missing, or the try block threw; the cell is then emptied.
                e.DisplayText = string.Empty;
            }

            // Diagram lines are the rows without a barmark that follow a barmark row; together
            // they hold that barmark's shape picture.
            if (dr.IsBarmarkNull() && dr.IsDiagramLine)
            {

                // Only the first six visible columns paint the picture; cells further right are
                // just marked handled.
                if (gridViewSchedulePage.VisibleColumns.IndexOf(e.Column) < 6)
                {
                    MaterialDataSet.SchedulePageViewRow drShape = dr;
                    int ctr = 1;
                    // this is the number of rows that we have to search for
                    // for olnly one single mark we do not need this loop but just need to look 
                    // to previous row under normal circumstances
                    // we reduce this number once we get barmark by calculating whether extd barmark is used
                    int searchCount = 3;
                    for (ctr = 1; ctr <= searchCount; ctr++)
                    {
                        // ctr ends as the distance in rows from this cell up to the barmark row;
                        // the image position and the one-off labels below depend on it.
                        drShape = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(e.RowHandle - ctr);
                        if (drShape == null)
                        {
                            // Reaching a row that does not exist returns without setting Handled,
                            // so the grid paints the cell as usual.
                            return;
                        }
                        // because may bt  extendd barmark is true and previous line may be the child line and 
                        // actual barmakred base line may be several lines above that
                        searchCount = 3 + MaterialManager.DataManager.ExtendedBarmarkUtility.ExtdRowsCountValue(drShape);
                        if ((drShape.IsBarmarkNull()) == false)
                        {
                            break;
                        }
                    }
                    // No barmark row within the search range means nothing can be drawn, so the
                    // cell is marked handled and left blank.
                    if (drShape == null || drShape.IsBarmarkNull())
                    {
                        e.Handled = true;
                        return;
                    }

                    if (drShape != null)
                    {
                        bool hasCoupler1Value = false;
                        bool hasCoupler2Value = false;
                        string coupler1Label = string.Empty;
                        string coupler2Label = string.Empty;
                        MmBarmark barmarkObject = new MmBarmark();
                        // The barmark object supplies the mark used to fetch the stored diagram
                        // bytes below.
                        MmDataManager.GetBarmark(drShape.Barmark, ref barmarkObject);
                        MmBarmarkCoupler coupler1Object = new MmBarmarkCoupler();
                        MmDataManager.GetCoupler1(drShape.Barmark, ref coupler1Object);
                        // A coupler part id above zero means the barmark has a coupler at that
                        // end; only then is its label drawn.
                        if (coupler1Object.CouplerPartId > 0)
                        {
                            hasCoupler1Value = true;
                            coupler1Label = coupler1Object.Coupler.LabelData;
                        }

                        MmBarmarkCoupler coupler2Object = new MmBarmarkCoupler();
                        MmDataManager.GetCoupler2(drShape.Barmark, ref coupler2Object);
                        if (coupler2Object.CouplerPartId > 0)
                        {
                            hasCoupler2Value = true;
                            coupler2Label = coupler2Object.Coupler.LabelData;
                        }
                        string strShapeName = string.Empty;
                        MmDataManager.GetShapeDiagramName(drShape.Barmark, ref strShapeName);
                        Rectangle rectImage;
                        rectImage = new Rectangle();
                        // The picture starts 450 pixels right of the shared origin.
                        rectImage.X = iLeft + 450;
                        // Moves the picture up so its top sits on the first diagram line. Example:
                        // barmark two rows up with no extended rows gives ctr 2, so the top is one
                        // row above this cell; with two extended child rows the barmark is four
                        // rows up and the offset is still 4 - 1 - 2 = 1 row.
                        rectImage.Y = e.Bounds.Top - gridViewSchedulePage.RowHeight * (ctr - 1 - MaterialManager.DataManager.ExtendedBarmarkUtility.ExtdRowsCountValue(drShape));
                        // The picture is three rows tall; its width is the height scaled by a
                        // fixed factor. Each diagram cell paints the same rectangle, so the pieces
                        // join into one picture.
                        rectImage.Height = gridViewSchedulePage.RowHeight * 3;
                        rectImage.Width = (int)(rectImage.Height * 2.0698151950718686);

                        System.Drawing.Image img = null;
                        byte[] shapeDiagram = null;
                        try
                        {
                            // The diagram is stored as metafile bytes and loaded through a memory
                            // stream; when no bytes come back nothing is drawn.
                            MmDataManager.GetShapeDiagram(barmarkObject.Barmark, ref shapeDiagram);
                            if (shapeDiagram != null)
                            {
                                MemoryStream ms = new MemoryStream(shapeDiagram);
                                ms.Seek(0, SeekOrigin.Begin);
                                img = new System.Drawing.Imaging.Metafile(ms);
                                ms.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error text is written only on the row two below the barmark so
                            // it appears once for the whole picture.
                            if (ctr == 2)
                            {
                                e.Graphics.DrawString("Invalid diagram file", e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), iLeft + 450, e.Bounds.Top);
                            }
                            // An empty clip stops anything further from being painted into this
                            // cell.
                            e.Graphics.SetClip(new System.Drawing.Rectangle(0, 0, 0, 0));
                            e.Handled = true;
                            return;
                        }


                        // A struck barmark in blank-line mode gets no picture and no labels.
                        if ((drShape.IsStriked) != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine)
                        {
                            if (ctr == 2)
                            {
                                e.Graphics.DrawString(string.Empty, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), iLeft + 450, e.Bounds.Top);
                            }
                            e.Graphics.SetClip(new System.Drawing.Rectangle(0, 0, 0, 0));
                            e.Handled = true;
                            return;
                        }
                        // A missing diagram skips the picture but still allows the coupler labels
                        // below.
                        if (img != null)
                        {
                            e.Graphics.DrawImage(img, rectImage);
                        }
                        // Coupler labels are drawn only on the row two below the barmark, so each
                        // label appears once beside the picture rather than on every diagram line.
                        if (ctr == 2)
                        {

                            if (hasCoupler1Value == true)
                            {

                                // The first coupler label sits 300 pixels left of the picture.
                                e.Graphics.DrawString(coupler1Label, e.Appearance.Font,
                                    e.Appearance.GetForeBrush(e.Cache), rectImage.X - 300, e.Bounds.Top);
                            }
                            if (hasCoupler2Value == true)
                            {

                                // The second coupler label sits 20 pixels past the right edge of
                                // the picture.
                                e.Graphics.DrawString(coupler2Label, e.Appearance.Font,
                                    e.Appearance.GetForeBrush(e.Cache), rectImage.X + rectImage.Width + 20, e.Bounds.Top);
                            }
                        }
                        // Clipping to an empty rectangle blocks any further painting in this cell
                        // once the custom drawing is done.
                        e.Graphics.SetClip(new System.Drawing.Rectangle(0, 0, 0, 0));
                        if (img != null)
                        {
                            // The metafile is disposed because a new one is created for each cell
                            // drawn.
                            img.Dispose();
                        }
                    }

                }
                // this bit is very important otherwise the column will show some other value
                e.Handled = true;
            }

            // The barmark-diagram column of a barmark row shows the shape's picture, loaded from a
            // .wmf file on disk.
            if ((e.Column.Name == "colBarMarkDiagram") && dr.IsBarmarkNull() == false)
            {
                string strShapeName = string.Empty;
                // The shape diagram name becomes the file name without extension.
                MmDataManager.GetShapeDiagramName(dr.Barmark, ref strShapeName);
                string fullname = string.Empty;

                // A configured shape diagram path overrides the per-country folders. Example: path
                // "Shapes" and shape name "21" give "Shapes\21.wmf"; the backslash is added only
                // when the path lacks one.
                if (!string.IsNullOrEmpty(MmDataManager.ShapeDiagramPath.Trim()))
                {
                    string importPath = MmDataManager.ShapeDiagramPath;

                    if (!MmDataManager.ShapeDiagramPath.EndsWith("\\"))
                    {
                        importPath = importPath + "\\";
                    }

                    fullname = importPath + strShapeName + ".wmf";
                }
                else
                {
                    // Without a configured path the folder depends on the country setting, under
                    // the working directory.
                    switch (MmDataManager.Country)
                    {
                        case ECountry.UK8666:
                            fullname = string.Format(CultureInfo.InvariantCulture, sWorkingDir + @"ShapeDiagrams\BS8666\{0}.wmf", strShapeName);
                            break;
                        case ECountry.UKBS4466:
                            fullname = string.Format(CultureInfo.InvariantCulture, sWorkingDir + @"ShapeDiagrams\BS4466\{0}.wmf", strShapeName);
                            break;
                        case ECountry.UnitedStates:
                            fullname = string.Format(CultureInfo.InvariantCulture, sWorkingDir + @"ShapeDiagrams\USA\{0}.wmf", strShapeName);
                            break;
                        case ECountry.India:
                            fullname = string.Format(CultureInfo.InvariantCulture, sWorkingDir + @"ShapeDiagrams\INDIA\{0}.wmf", strShapeName);
                            break;
                        default:
                            // Any other country uses the bare file name, which File.Exists
                            // resolves against the current directory.
                            fullname = strShapeName + ".wmf";
                            break;
                    }
                }

                // A missing file draws nothing, but the cell is still marked handled below.
                if (File.Exists(fullname))
                {
                    System.Drawing.Image img = null;
                    try
                    {
                        // Opened read-only so the file can be shared while the grid is painting.
                        FileStream fsWMF = new FileStream(fullname, FileMode.Open, FileAccess.Read);
                        img = System.Drawing.Image.FromStream(fsWMF);
                        fsWMF.Close();
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be read or decoded leaves the cell marked handled and
                        // blank.
                        e.Handled = true;
                        return;
                    }
                    finally
                    {
                        // The finally block draws and disposes the image only when it was loaded;
                        // the picture is stretched to the cell bounds.
                        if (img != null)
                        {
                            e.Graphics.DrawImage(img, e.Bounds);
                            img.Dispose();
                        }
                    }
                }
                // this bit is very important otherwise the column will show some other value
                e.Handled = true;
            }
        }

          #endregion Event Handlers
    }
}
