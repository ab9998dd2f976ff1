/*
 * Reads the user's unit settings from the configuration into the shared units manager, then uses
 * that manager to build the display text of the bar-set grid cells and to rewrite bar-set rows in
 * display units. SetupUnitsManager copies each configured choice onto a property of
 * MmDataManager.MmUnitsManager: bar-size unit type, dimension and weight modes and units,
 * precisions, and two symbol flags. The cell-drawing handler and ConvertBarsetViewRecords both
 * format or convert through that manager, so what they produce follows whatever SetupUnitsManager
 * last wrote. The handler changes only a cell's text and lets the grid paint it, while
 * ConvertBarsetViewRecords overwrites the stored values in the table behind the view. The
 * load-configuration button logs the click and reloads the configuration file.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.Utils;
using MaterialManager.DataManager;
namespace MaterialManager
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each setting is read the same way: GetXmlTokenPath turns a token such as
        /// "Length/Precision" into a node path, and GetAttribConfigValue returns that node's
        /// UserVal attribute as text. Text settings are matched against fixed strings. A value that
        /// matches no case leaves the units-manager property as it was, so it keeps its earlier or
        /// default value.
        /// </summary>
        private void SetupUnitsManager()
        {
            // These three locals are reused by every block below, and each block assigns all three
            // before reading them.
            string xmlPathNode;
            string attribName;
            string attribValue;

            // The bar-size display depends on two inputs: the UserVal read here and the
            // BarSizeConfiguration mode held on MmDataManager.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("BarSize");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);

            // The mode picks the family of unit types (MIXED_, plain or HARD_), and the user value
            // then picks metric or imperial within that family.
            switch (MmDataManager.BarSizeConfiguration)
            {
                // In this mode the user value is not consulted, so bar sizes get MIXED_METRIC even
                // when the setting is "Imperial".
                case MaterialManager.DataManager.EBarSizeConfig.MIX_ALL_UNITS:
                    MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                        = MaterialManager.DataManager.EBarSizeUnitType.MIXED_METRIC;
                    break;
                // The metric-only mode maps to the MIXED_ unit types, while the imperial-only mode
                // below maps to the plain METRIC and IMPERIAL types.
                case MaterialManager.DataManager.EBarSizeConfig.MIX_METRIC_ONLY:
                    switch (attribValue)
                    {
                        case "Metric":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.MIXED_METRIC;
                            break;
                        case "Imperial":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.MIXED_IMPERIAL;
                            break;
                        // In every mode "Soft Metric" gets the same result as "Metric", so only
                        // "Imperial" selects an imperial type.
                        case "Soft Metric":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.MIXED_METRIC;
                            break;
                    }
                    break;
                // Example: with mode MIX_IMPERIAL_ONLY, UserVal "Imperial" gives IMPERIAL, and
                // "Soft Metric" gives METRIC.
                case MaterialManager.DataManager.EBarSizeConfig.MIX_IMPERIAL_ONLY:
                    switch (attribValue)
                    {
                        case "Metric":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.METRIC;
                            break;
                        case "Imperial":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.IMPERIAL;
                            break;
                        case "Soft Metric":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.METRIC;
                            break;
                    }
                    break;
                // This follows the same pattern with the HARD_ types: "Imperial" gives
                // HARD_IMPERIAL, and the other two give HARD_METRIC. A mode matching none of these
                // four cases leaves BarSizeDisplayUnitType unchanged.
                case MaterialManager.DataManager.EBarSizeConfig.MIX_HARD_METRIC:
                    switch (attribValue)
                    {
                        case "Metric":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.HARD_METRIC;
                            break;
                        case "Imperial":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.HARD_IMPERIAL;
                            break;
                        case "Soft Metric":
                            MmDataManager.MmUnitsManager.BarSizeDisplayUnitType
                                = MaterialManager.DataManager.EBarSizeUnitType.HARD_METRIC;
                            break;
                    }
                    break;
            }

            // The dimension mode is only metric or imperial. The exact length unit comes
            // separately from the Length token below.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("Dimension");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);

            // Matching here is exact and case-sensitive, unlike the weight-unit blocks further
            // down, which lowercase the text first.
            switch (attribValue)
            {
                case "Metric":
                    MmDataManager.MmUnitsManager.DimensionDisplayUnitMode
                        = MaterialManager.DataManager.EUnitMode.METRIC;
                    break;
                case "Imperial":
                    MmDataManager.MmUnitsManager.DimensionDisplayUnitMode
                        = MaterialManager.DataManager.EUnitMode.IMPERIAL;
                    break;
            }

            // Length sets the display unit for single dimensions, and TotalLength below sets a
            // separate summary unit. A row's dimensions and its total can therefore differ, for
            // example "mm" for dimensions with "m" for totals.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("Length");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);

            // The strings must match exactly, including case and spacing: "Decimal feet" selects
            // DECFT, but "decimal feet" matches nothing and leaves the previous unit.
            switch (attribValue)
            {
                case "Feet and inches":
                    MmDataManager.MmUnitsManager.DimensionDispUnitType
                        =  MaterialManager.DataManager.EUnitType.FTINCHES;
                    break;
                case "Decimal feet":
                    MmDataManager.MmUnitsManager.DimensionDispUnitType
                        =  MaterialManager.DataManager.EUnitType.DECFT;
                    break;
                case "mm":
                    MmDataManager.MmUnitsManager.DimensionDispUnitType
                        =  MaterialManager.DataManager.EUnitType.MM;
                    break;
                case "cm":
                    MmDataManager.MmUnitsManager.DimensionDispUnitType
                        =  MaterialManager.DataManager.EUnitType.CM;
                    break;
                case "m":
                    MmDataManager.MmUnitsManager.DimensionDispUnitType
                        =  MaterialManager.DataManager.EUnitType.M;
                    break;
            }

            // This is the summary counterpart of the Length block and accepts the same five
            // strings with the same exact matching.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalLength");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);

            switch (attribValue)
            {
                case "Feet and inches":
                    MmDataManager.MmUnitsManager.DimensionSummaryDisplayUnitType
                        =  MaterialManager.DataManager.EUnitType.FTINCHES;
                    break;
                case "Decimal feet":
                    MmDataManager.MmUnitsManager.DimensionSummaryDisplayUnitType
                        =  MaterialManager.DataManager.EUnitType.DECFT;
                    break;
                case "mm":
                    MmDataManager.MmUnitsManager.DimensionSummaryDisplayUnitType
                        =  MaterialManager.DataManager.EUnitType.MM;
                    break;
                case "cm":
                    MmDataManager.MmUnitsManager.DimensionSummaryDisplayUnitType
                        =  MaterialManager.DataManager.EUnitType.CM;
                    break;
                case "m":
                    MmDataManager.MmUnitsManager.DimensionSummaryDisplayUnitType
                        =  MaterialManager.DataManager.EUnitType.M;
                    break;
            }

            // The weight mode is matched case-sensitively, like the dimension mode.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            switch (attribValue)
            {
                case "Metric":
                    MmDataManager.MmUnitsManager.WeightDisplayUnitMode
                        = MaterialManager.DataManager.EUnitMode.METRIC;
                    break;
                case "Imperial":
                    MmDataManager.MmUnitsManager.WeightDisplayUnitMode
                        = MaterialManager.DataManager.EUnitMode.IMPERIAL;
                    break;
            }

            // The nested token "Weight/Weight" holds the per-bar weight unit, which is separate
            // from the metric/imperial mode read from "Weight" above.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight/Weight");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            // The text is lowercased with the invariant culture, so "LBS", "Lbs" and "lbs" all
            // select LBS whatever the machine's culture rules are.
            switch (attribValue.ToLower(System.Globalization.CultureInfo.InvariantCulture))
            {
                case "lbs":
                    MmDataManager.MmUnitsManager.WeightDispUnitType
                        = MaterialManager.DataManager.EUnitType.LBS;
                    break;
                case "tons":
                    MmDataManager.MmUnitsManager.WeightDispUnitType
                        = MaterialManager.DataManager.EUnitType.TONS;
                    break;
                case "kgs":
                    MmDataManager.MmUnitsManager.WeightDispUnitType
                        = MaterialManager.DataManager.EUnitType.KGS;
                    break;
                case "tonnes":
                    MmDataManager.MmUnitsManager.WeightDispUnitType
                        = MaterialManager.DataManager.EUnitType.TONNES;
                    break;
            }

            // TotalWeight gives the unit for summary weights and is matched the same
            // case-insensitive way.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalWeight");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            switch (attribValue.ToLower(System.Globalization.CultureInfo.InvariantCulture))
            {
                case "lbs":
                    MmDataManager.MmUnitsManager.WeightSummaryDisplayUnitType
                        = MaterialManager.DataManager.EUnitType.LBS;
                    break;
                case "tons":
                    MmDataManager.MmUnitsManager.WeightSummaryDisplayUnitType
                        = MaterialManager.DataManager.EUnitType.TONS;
                    break;
                case "kgs":
                    MmDataManager.MmUnitsManager.WeightSummaryDisplayUnitType
                        = MaterialManager.DataManager.EUnitType.KGS;
                    break;
                case "tonnes":
                    MmDataManager.MmUnitsManager.WeightSummaryDisplayUnitType
                        = MaterialManager.DataManager.EUnitType.TONNES;
                    break;

            }

            // Precisions are parsed as integers with the invariant culture. Convert.ToInt32 throws
            // FormatException on text such as "2.5" or "two", which ends this method before the
            // later settings are applied.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("Length/Precision");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            MmDataManager.MmUnitsManager.LengthPrecision =
                        Convert.ToInt32(attribValue, System.Globalization.CultureInfo.InvariantCulture);

            // The total-length precision is read on its own, so totals can carry a different
            // number of decimals than single lengths.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalLength/Precision");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            MmDataManager.MmUnitsManager.TotalLengthPrecision =
                        Convert.ToInt32(attribValue, System.Globalization.CultureInfo.InvariantCulture);

            // WeightPrecision is also what ConvertBarsetViewRecords uses to round WeightPerBar
            // when it rewrites rows.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight/Weight/Precision");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            MmDataManager.MmUnitsManager.WeightPrecision =
                        Convert.ToInt32(attribValue, System.Globalization.CultureInfo.InvariantCulture);

            // TotalWeightPrecision likewise sets the rounding of TotalWeight in
            // ConvertBarsetViewRecords.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalWeight/Precision");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            MmDataManager.MmUnitsManager.TotalWeightPrecision =
                        Convert.ToInt32(attribValue, System.Globalization.CultureInfo.InvariantCulture);

            // Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
            // spaces ignored. Other text such as "1" or "yes" throws FormatException.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("FractionSymbol");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            MmDataManager.MmUnitsManager.UseFractionSymbols
                = Convert.ToBoolean(attribValue, System.Globalization.CultureInfo.InvariantCulture);

            // This flag is read the same way as the fraction flag. Both come last, so an
            // unparsable precision above stops either from being set.
            xmlPathNode = MmDataManager.MmConfigManager.GetXmlTokenPath("DashForInches");
            attribName = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlPathNode, attribName);
            MmDataManager.MmUnitsManager.UseDashForInches
                = Convert.ToBoolean(attribValue, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Advanced banded grid call back function for getting cell value in units
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barSetViewsAdvBandedGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The handler works out the shown text per cell and never paints itself. These locals
            // receive IsUnformattableDimension's results through ref, and each branch resets them
            // before the call.
            bool isUnformattable = false;
            double value = 0.0;
            double defval = 0.0;

            // Negative row handles are not data rows in the DevExpress grid (group rows, the
            // new-item row), so there is no row to read and the cell keeps its default text.
            if (e.RowHandle < 0)
                return;

            // The cast requires the view's rows to be SchedulePageViewRow; any other DataRow type
            // would throw InvalidCastException here.
            MaterialDataSet.SchedulePageViewRow row =
                (MaterialDataSet.SchedulePageViewRow)barSetViewsAdvBandedGridView.GetDataRow(e.RowHandle);

            // GetDataRow gives null when the handle has no data row behind it, and such cells keep
            // the grid's default text.
            if (row == null)
                return;

            // The formatter methods fill this through ref, and each branch assigns it to
            // DisplayText right after the call.
            string strvalue = string.Empty;
            // Rows with a null bar mark skip all the formatting below and show the grid's default
            // text in every column.
            if (!row.IsBarmarkNull())
            {
                // Check for UDDs
                if ((MmDataManager.ExtendedBarDimensions.Count > 0) &&
                    MmDataManager.ExtendedBarDimensionsFeatureEnabled &&
                    e.Column.Name.StartsWith(extdColumnNamePrefix))
                {
                    // The shape code is the column name with the prefix removed. Replace removes
                    // every occurrence of the prefix, not only a leading one. If the code is not
                    // in ExtendedBarDimensions, control falls through to the standard-dimension
                    // checks.
                    string shapeCode = e.Column.Name.Replace(extdColumnNamePrefix, "");
                    if (MmDataManager.ExtendedBarDimensions.Contains(shapeCode))
                    {
                        isUnformattable = false;
                        value = 0.0;
                        defval = 0.0;
                        // IsUnformattableDimension reports through ref whether this bar mark's
                        // dimension must be shown as a plain number and, if so, the number to
                        // show.
                        MmDataManager.IsUnformattableDimension(row.Barmark,
                            shapeCode, ref isUnformattable, ref value, ref defval);
                        if (isUnformattable)
                        {
                            // Unformattable values bypass unit formatting and are written with the
                            // invariant culture, so 12.5 shows as "12.5" in any locale.
                            e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            value = 0.0;
                            // The extended value is read from the row by column name. DBNull or
                            // null counts as 0, and the unboxing cast requires the stored object
                            // to be a double.
                            if (row[shapeCode] != DBNull.Value && row[shapeCode] != null)
                            {
                                value = (double)row[shapeCode];
                            }
                            // A zero dimension is shown as an empty cell rather than as a
                            // formatted zero.
                            if (value == 0.0)
                            {
                                e.DisplayText = string.Empty;
                            }
                            else
                            {
                                MmDataManager.MmUnitsManager.GetFormattedDimension(value, ref strvalue);
                                e.DisplayText = strvalue;
                            }
                        }
                        // Handled stays false, so the grid still paints the cell itself and uses
                        // the DisplayText set here.
                        e.Handled = false;
                        // Returning here keeps an extended column from also matching any of the
                        // standard checks below.
                        return;
                    }
                }

                // Check for Standard Dimensions

                if (e.Column.Name == colA1.Name)
                {
                    // The standard letters A to K, O and R each follow the same steps with their
                    // own letter. If IsUnformattableDimension flags the letter, its raw number is
                    // shown. Otherwise 0 shows blank and any other value goes through
                    // GetFormattedDimension. Example: A = 0.0 shows nothing, while a non-zero A
                    // becomes text in the units SetupUnitsManager configured.
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "A", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // The typed row property is read directly here, unlike the extended
                        // columns, which are read by name.
                        if (row.A == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.A, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                // Columns are matched by Name, so each grid column must keep the name of its colX1
                // field for its branch to apply.
                if (e.Column.Name == colB1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "B", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.B == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.B, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                // Every branch ends with return, so each cell gets text from at most one branch.
                if (e.Column.Name == colC1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "C", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.C == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.C, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                if (e.Column.Name == colD1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "D", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.D == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.D, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }

                if (e.Column.Name == colE1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "E", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.E == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.E, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colF1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "F", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.F == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.F, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colG1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "G", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.G == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.G, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colH1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "H", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.H == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.H, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colI1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "I", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.I == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.I, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colJ1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "J", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.J == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.J, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colK1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "K", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.K == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.K, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colO1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "O", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.O == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.O, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colR1.Name)
                {
                    isUnformattable = false;
                    value = 0.0;
                    defval = 0.0;
                    MmDataManager.IsUnformattableDimension(row.Barmark, "R", ref isUnformattable, ref value, ref defval);
                    if (isUnformattable)
                    {
                        e.DisplayText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (row.R == 0.0)
                            e.DisplayText = string.Empty;
                        else
                        {
                            MmDataManager.MmUnitsManager.GetFormattedDimension(row.R, ref strvalue);
                            e.DisplayText = strvalue;
                        }
                    }
                    // R is formatted first and then blanked when DisableRDimension is set. A
                    // disabled R therefore shows empty even when it holds a value or is
                    // unformattable.
                    if (MmDataManager.DisableRDimension)
                    {
                        e.DisplayText = string.Empty;
                    }
                    e.Handled = false;
                    return;
                }
                if (e.Column.Name == colLength1.Name)
                {
                    // Length has no zero check and no unformattable lookup, so 0 goes through
                    // GetFormattedDimension like any other value.
                    MmDataManager.MmUnitsManager.GetFormattedDimension(row.Length, ref strvalue);
                    e.DisplayText = strvalue;
                    e.Handled = false;
                    return;
                }

                // A true result from GetFreeFormDisplayDimensionValue ends the handler for this
                // cell. On false, the next column is tried with the net length, and then the
                // remaining checks.
                if (GetFreeFormDisplayDimensionValue(e, this.gridColFreeFormGrossLength, row.GrossLength))
                    return;

                if (GetFreeFormDisplayDimensionValue(e, this.gridColFreeFormNetLength, row.NetLength))
                    return;

                if (e.Column.Name == colTotalLength.Name)
                {
                    // Totals use GetFormattedTotalDimension, the total formatter, rather than
                    // GetFormattedDimension, and zero is not blanked.
                    MmDataManager.MmUnitsManager.GetFormattedTotalDimension(row.TotalLength, ref strvalue);
                    e.DisplayText = strvalue;
                    e.Handled = false;
                    return;
                }

                if (e.Column.Name == colUnitWeight1.Name)
                {
                    // Weight per bar is formatted with no zero blanking.
                    MmDataManager.MmUnitsManager.GetFormattedWeight(row.WeightPerBar, ref strvalue);
                    e.DisplayText = strvalue;
                    e.Handled = false;
                    return;
                }
                // This column is compared as an object rather than by name. The revision level is
                // cast to int before ShouldHideRevisionMark decides, and when it returns true the
                // mark is blanked. Cells in columns matched by no branch keep the grid's default
                // text.
                if (e.Column == colRevMark && MmDataManager.ShouldHideRevisionMark((int)row.RevisionLevel, row.RevisionMark))
                {
                    e.DisplayText = string.Empty;
                    e.Handled = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs over every row of the table behind dataViewBarsetView, not only the rows the
        /// DataView currently shows, so rows hidden by the view's filter are converted too. Each
        /// converted value replaces the stored one, so afterwards the table holds display-unit
        /// numbers.
        /// </summary>
        private void ConvertBarsetViewRecords()
        {
            // Each conversion fills this through ref, and the same variable is reused for every
            // column.
            double convertedValue = 0.0;
            for (int i = 0; i < dataViewBarsetView.Table.Rows.Count; i++)
            {
                MaterialDataSet.SchedulePageViewRow row =
                    (MaterialDataSet.SchedulePageViewRow)dataViewBarsetView.Table.Rows[i];
                // Rows without a bar mark keep their stored values untouched.
                if (row != null && !row.IsBarmarkNull())
                {
                    // Dimensions A to K, O, R and Length each go through the same conversion and
                    // are written straight back, with no rounding step.
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.A, ref convertedValue);
                    row.A = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.B, ref convertedValue);
                    row.B = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.C, ref convertedValue);
                    row.C = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.D, ref convertedValue);
                    row.D = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.E, ref convertedValue);
                    row.E = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.F, ref convertedValue);
                    row.F = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.G, ref convertedValue);
                    row.G = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.H, ref convertedValue);
                    row.H = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.I, ref convertedValue);
                    row.I = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.J, ref convertedValue);
                    row.J = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.K, ref convertedValue);
                    row.K = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.O, ref convertedValue);
                    row.O = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.R, ref convertedValue);
                    row.R = convertedValue;
                    MmDataManager.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(row.Length, ref convertedValue);
                    row.Length = convertedValue;
                    // Weight per bar is converted, then rounded to WeightPrecision decimals by
                    // formatting and parsing back. With precision 2, 12.3456 becomes "12.35" and
                    // then 12.35.
                    MmDataManager.MmUnitsManager.GetConvertedWeightValueInDisplayUnits(row.WeightPerBar, ref convertedValue);
                    int precision = MmDataManager.MmUnitsManager.WeightPrecision;
                    string format = "{0:F" + precision.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
                    // The invariant culture on both the format and the parse keeps "." as the
                    // decimal separator, so the round trip parses back to the same number in any
                    // locale.
                    string str = string.Format(System.Globalization.CultureInfo.InvariantCulture, format, convertedValue);
                    row.WeightPerBar = Convert.ToDouble(str, System.Globalization.CultureInfo.InvariantCulture);

                    // Total weight is rounded the same way with TotalWeightPrecision. For example,
                    // precision 0 gives "{0:F0}", and 1234.6 becomes 1235.
                    MmDataManager.MmUnitsManager.GetConvertedTotalWeightValueInDisplayUnits(row.TotalWeight, ref convertedValue);
                    precision = MmDataManager.MmUnitsManager.TotalWeightPrecision;
                    format = "{0:F" + precision.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
                    str = string.Format(System.Globalization.CultureInfo.InvariantCulture, format, convertedValue);
                    row.TotalWeight = Convert.ToDouble(str, System.Globalization.CultureInfo.InvariantCulture);

                    // The current BarSize is passed in together with type and diameter, and the
                    // text GetFormattedBarSize returns through ref then overwrites it. str is
                    // reused here for that output.
                    MmDataManager.GetFormattedBarSize(row.Type, row.Diameter, row.BarSize, ref str);
                    row.BarSize = str;
                }
            }
        }

        private void barButtonLoadConfiguration_Clicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Writes an info log entry naming this handler before reloading the configuration XML
            // with the argument false.
            MmDataManager.MmLog_Info("barButtonLoadConfiguration_Clicked", "");
            LoadConfigurationXMLFile(false);
        }
    }
}
