/*
 * Translates bar sizes between metric diameters and the labels of each bar-size standard through
 * the BarSizeMapping table. It maps grades to production grades, converts weights into display
 * units together with their unit label, and validates and loads the XML configuration. Two
 * settings decide which table columns each lookup reads or writes:
 * RcUnitsManager.BarSizeConfiguration sets the active size standard, and
 * MmUnitsManager.BarSizeDisplayUnitType sets the display unit. Writes go into the in-memory
 * MmDataSet tables and are pushed with the dataset's update methods unless IsUpdateInAction is
 * set. LoadXMLConfig resolves a configuration path, loads it, sets up the units manager, and then
 * reads paging, sketch-dimension and label-colour settings from the same file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Cads.Common.Math.FloatingPoint;
using Microsoft.Win32;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Class to handle the material data manager functionalities.
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Gets the formatted import bar size.
        /// </summary>
        /// <param name="sGrade">The user defind grade.</param>
        /// <param name="iDiameter">The diameter value.</param>
        /// <param name="barSize">The bar size.</param>
        /// <param name="sFormattedBarSize">The formatted bar size.</param>
        public void GetFormattedBarSize(string sGrade, double iDiameter, string barSize, ref string sFormattedBarSize)
        {
            // The output is cleared first, so every path that finds no usable row hands back an
            // empty string rather than the caller's old value.
            sFormattedBarSize = string.Empty;

            // If the display unit already matches the configured size standard and the caller
            // supplied a label, that label is returned as is and the table is not consulted.
            if (this.BarSizeDisplayUnitSameAsSizeConfig && !string.IsNullOrWhiteSpace(barSize))
            {
                sFormattedBarSize = barSize;
                return;
            }

            var barSizeMappingTable = this.MmDataSet.BarSizeMapping;
            // The row is matched by grade and metric diameter. The grade goes through DoubleQuotes
            // before it sits inside the quoted literal, and the diameter is formatted with the
            // invariant culture, so 12.5 is written as '12.5' and never as '12,5'.
            var filterExpressionForBarSize = string.Format(
                    CultureInfo.InvariantCulture,
                    "Grade = '{0}' AND Metric_Diameter = '{1}'",
                    DoubleQuotes(sGrade),
                    iDiameter);

            var records = barSizeMappingTable.Select(filterExpressionForBarSize);
            // Only an exact single match is used. Zero rows or several rows for the same grade and
            // diameter leave the output empty.
            if (records != null && records.Length == 1)
            {
                var record = (MaterialDataSet.BarSizeMappingRow)records[0];
                // The display unit type picks the column to return. A unit type not listed below
                // leaves the output empty.
                switch (this.MmUnitsManager.BarSizeDisplayUnitType)
                {
                    case EBarSizeUnitType.BARSIZE_UNITTYPE_METRIC:
                        // The metric case returns the diameter itself as text, for example 16
                        // gives "16" and 12.5 gives "12.5".
                        sFormattedBarSize = record.Metric_Diameter.ToString(CultureInfo.InvariantCulture);
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_RCLAB_ALTERNATE:
                        sFormattedBarSize = record.RC_lab_Alternate;
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_RCLAB_SOFTMETRIC:
                        sFormattedBarSize = record.RC_lab_SoftMetric;
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_USASMMT_ALTERNATE:
                        sFormattedBarSize = record.USAMMT_Alternate;
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_USASMMT_SOFTMETRIC:
                        sFormattedBarSize = record.USAMMT_SoftMetric;
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPE_USIMPERIAL:
                        sFormattedBarSize = record.USATYPE_USImperial;
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPEM_ALTERNATE:
                        sFormattedBarSize = record.USATYPEM_Alternate;
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPEM_SOFTMETRIC:
                        sFormattedBarSize = record.USATYPEM_SoftMetric;
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA:
                        sFormattedBarSize = record.CANADA;
                        break;

                    case EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA3:
                        sFormattedBarSize = record.CANADA3;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the converted bar diameter.
        /// </summary>
        /// <param name="sGrade">The user defind grade.</param>
        /// <param name="sBarSize">The size of the bar.</param>
        /// <param name="iDiameter">The diameter value.</param>
        public void GetConvertedBarDiameter(string sGrade, string sBarSize, ref double iDiameter)
        {
            var barSizeMappingTable = this.MmDataSet.BarSizeMapping;
            iDiameter = 0;
            var filterExpressionForBarSize = string.Empty;

            // The mapping view is asked first. When it reports success, its out value is the
            // answer and the table filter below is skipped.
            if (this.GetMetricDiameterFromBarSizeMappingView(sGrade, sBarSize, out iDiameter))
            {
                return;
            }

            // Otherwise the active size standard decides which column the label is compared
            // against.
            switch (this.RcUnitsManager.BarSizeConfiguration)
            {
                case EBarSizeConfig.BARSIZECONFIG_METRIC:
                    var rePattern = @"[^0-9.]";
                    // Every character except digits and the point is removed, so a label such as
                    // "T12" becomes "12" and "T12.5" becomes "12.5". The result is then passed to
                    // ToDouble, which throws if the label held no digits.
                    var normalizedBarSize = System.Text.RegularExpressions.Regex.Replace(sBarSize, rePattern, string.Empty);
                    filterExpressionForBarSize = string.Format(
                            CultureInfo.InvariantCulture,
                            "Grade = '{0}' AND Metric_Diameter = '{1}'",
                            DoubleQuotes(sGrade),
                            Convert.ToDouble(normalizedBarSize, CultureInfo.InvariantCulture));
                    break;

                // The non-metric standards compare the label text itself, with both grade and
                // label passed through DoubleQuotes. For the standards that have soft-metric and
                // alternate columns, only the soft-metric column is searched, so an alternate
                // label will not match here.
                case EBarSizeConfig.BARSIZECONFIG_RCLAB:
                    filterExpressionForBarSize = string.Format(
                            CultureInfo.InvariantCulture,
                            "Grade = '{0}' AND RC_lab_SoftMetric = '{1}'",
                            DoubleQuotes(sGrade),
                            DoubleQuotes(sBarSize));
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USASMMT:
                    filterExpressionForBarSize = string.Format(
                            CultureInfo.InvariantCulture,
                            "Grade = '{0}' AND USAMMT_SoftMetric = '{1}'",
                            DoubleQuotes(sGrade),
                            DoubleQuotes(sBarSize));
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USATYPE:
                    filterExpressionForBarSize = string.Format(
                            CultureInfo.InvariantCulture,
                            "Grade = '{0}' AND USATYPE_USImperial = '{1}'",
                            DoubleQuotes(sGrade),
                            DoubleQuotes(sBarSize));
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USATYPEM:
                    filterExpressionForBarSize = string.Format(
                            CultureInfo.InvariantCulture,
                            "Grade = '{0}' AND USATYPEM_SoftMetric = '{1}'",
                            DoubleQuotes(sGrade),
                            DoubleQuotes(sBarSize));
                    break;

                case EBarSizeConfig.BARSIZECONFIG_CANADA:
                    filterExpressionForBarSize = string.Format(
                            CultureInfo.InvariantCulture,
                            "Grade = '{0}' AND CANADA = '{1}'",
                            DoubleQuotes(sGrade),
                            DoubleQuotes(sBarSize));
                    break;

                case EBarSizeConfig.BARSIZECONFIG_CANADA3:
                    filterExpressionForBarSize = string.Format(
                            CultureInfo.InvariantCulture,
                            "Grade = '{0}' AND CANADA3 = '{1}'",
                            DoubleQuotes(sGrade),
                            DoubleQuotes(sBarSize));
                    break;
            }

            // Unlike GetFormattedBarSize, any number of matches is accepted and the first row
            // wins. With no match, iDiameter keeps whatever the view lookup left in it.
            var records = barSizeMappingTable.Select(filterExpressionForBarSize);
            if (records != null && records.Length >= 1)
            {
                var record = (MaterialDataSet.BarSizeMappingRow)records[0];
                iDiameter = record.Metric_Diameter;
            }
        }

        /// <summary>
        /// Gets the converted weight and unit value.
        /// </summary>
        /// <param name="weightValue">The total weight value.</param>
        /// <param name="unitValueType">The unit type.</param>
        /// <param name="convertedWeight">The converted weight.</param>
        /// <param name="weightUnitValue">The weight unit value.</param>
        public void GetConvertedWeightAndUnitValue(double weightValue, EValueType unitValueType, ref double convertedWeight, ref string weightUnitValue)
        {
            // The value type selects both the conversion and the configuration node that names the
            // unit. Single uses the per-item display conversion and Weight/Weight, while Summary
            // uses the total-weight conversion and TotalWeight.
            var sXPath = string.Empty;
            switch (unitValueType)
            {
                case EValueType.Single:
                    // The conversion has two stages: first from the source units into base units,
                    // then from base units into display units. weightValue is reused to carry the
                    // intermediate base value, because convertedWeight is overwritten by the
                    // second call.
                    this.RcUnitsManager.GetConvertedWeightValueInBaseUnits(weightValue, ref convertedWeight);
                    weightValue = convertedWeight;
                    this.MmUnitsManager.GetConvertedWeightValueInDisplayUnits(weightValue, ref convertedWeight);
                    sXPath = "Weight/Weight";
                    break;

                case EValueType.Summary:
                    this.RcUnitsManager.GetConvertedWeightValueInBaseUnits(weightValue, ref convertedWeight);
                    weightValue = convertedWeight;
                    this.MmUnitsManager.GetConvertedTotalWeightValueInDisplayUnits(weightValue, ref convertedWeight);
                    sXPath = "TotalWeight";
                    break;
            }

            // The unit label comes from the UserVal attribute of the chosen node. For a value type
            // other than Single or Summary, the path stays empty and convertedWeight is left
            // untouched.
            var sNodePath = this.MmConfigManager.GetXmlTokenPath(sXPath);
            weightUnitValue = this.MmConfigManager.GetAttribConfigValue(sNodePath, "UserVal");
        }

        /// <summary>
        /// Add or update the bar size.
        /// </summary>
        /// <param name="Grade">The user defind grade.</param>
        /// <param name="MetricDiameter">The metric value of the diameter.</param>
        /// <param name="BarSize">The size of the bar.</param>
        /// <param name="AltBarSize">Alternate bar size.</param>
        /// <param name="DrawnDia">The drawn diameter.</param>
        public void AddOrUpdateBarSizeMapping(string Grade, double MetricDiameter, string BarSize, string AltBarSize, double DrawnDia)
        {
            var barMappingTable = this.MmDataSet.BarSizeMapping;
            var barSizeConfig = this.RcUnitsManager.BarSizeConfiguration;
            // Under the metric, RCLAB and CANADA3 standards, the diameter is snapped to one
            // decimal place before it is used as part of the row key.
            if (barSizeConfig == EBarSizeConfig.BARSIZECONFIG_METRIC
                || barSizeConfig == EBarSizeConfig.BARSIZECONFIG_RCLAB
                || barSizeConfig == EBarSizeConfig.BARSIZECONFIG_CANADA3)
            {
                // If the remainder modulo 0.1 counts as 0.05, the value is lowered by 0.01 so the
                // midpoint rounds down. For example, 12.25 becomes 12.24, which Math.Round turns
                // into 12.2.
                if ((MetricDiameter % 0.1).IsEqualTo(0.05))
                {
                    MetricDiameter -= 0.01;
                }

                MetricDiameter = Math.Round(MetricDiameter, 1);
            }

            // The mapping view is updated and the rows the helper judges invalid for this grade,
            // bar size and diameter are removed before the table row is looked up. The lookup
            // below therefore works on the pruned table.
            this.AddOrUpdateBarSizeMappingView(Grade, BarSize, MetricDiameter, AltBarSize, DrawnDia);
            this.DeleteAllInvalidRowsFromBarSizeMappingTable(Grade, BarSize, MetricDiameter);

            // This is a typed-dataset primary-key lookup on the pair of grade and metric diameter,
            // so each grade has at most one row per diameter.
            var rows = barMappingTable.FindByGradeMetric_Diameter(Grade, MetricDiameter);
            if (rows == null)
            {
                // A new row starts with the grade, diameter and drawn diameter, and empty text in
                // every label column. Only the active standard's columns are filled in next.
                rows = barMappingTable.AddBarSizeMappingRow(
                    string.Empty,
                    string.Empty,
                    Grade,
                    MetricDiameter,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    DrawnDia);
            }

            // The drawn diameter is set again so that an existing row found above also gets the
            // new value.
            rows.DrawnDia = DrawnDia;
            // Only the active standard's columns are written, and labels stored for other
            // standards on the same row are kept. The metric standard has no case here, so it
            // stores just the diameter and drawn diameter. AltBarSize is stored only for RCLAB,
            // USASMMT and USATYPEM.
            switch (this.RcUnitsManager.BarSizeConfiguration)
            {
                case EBarSizeConfig.BARSIZECONFIG_RCLAB:
                    rows.RC_lab_SoftMetric = BarSize;
                    rows.RC_lab_Alternate = AltBarSize;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USASMMT:
                    rows.USAMMT_SoftMetric = BarSize;
                    rows.USAMMT_Alternate = AltBarSize;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USATYPE:
                    rows.USATYPE_USImperial = BarSize;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USATYPEM:
                    rows.USATYPEM_SoftMetric = BarSize;
                    rows.USATYPEM_Alternate = AltBarSize;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_CANADA:
                    rows.CANADA = BarSize;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_CANADA3:
                    rows.CANADA3 = BarSize;
                    break;
            }

            // While IsUpdateInAction is set, changes stay in the in-memory table. Otherwise
            // UpdateBarSizeMappingTable is called at once after every edit.
            if (!this.IsUpdateInAction)
            {
                this.MmDataSet.UpdateBarSizeMappingTable();
            }
        }

        /// <summary>
        /// Adds or Update the production grade mapping.
        /// </summary>
        /// <param name="Grade">The user defind grade.</param>
        /// <param name="MappingGrade">The grade mapping.</param>
        public void AddOrUpdateProductionGradeMapping(string Grade, string MappingGrade)
        {
            // The row is keyed by grade. A missing grade gets a new row with empty columns, and
            // then only the column of the active standard receives MappingGrade.
            var productionGradeTable = this.MmDataSet.ProductionGradeMapping;
            var productionGradeRow = productionGradeTable.FindByGrade(Grade);
            if (productionGradeRow == null)
            {
                productionGradeRow = productionGradeTable.AddProductionGradeMappingRow(
                    string.Empty,
                    string.Empty,
                    Grade,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty);
            }

            switch (RcUnitsManager.BarSizeConfiguration)
            {
                case EBarSizeConfig.BARSIZECONFIG_METRIC:
                    productionGradeRow.Metric_Grade = MappingGrade;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_RCLAB:
                    productionGradeRow.RC_lab_SoftMetric = MappingGrade;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USASMMT:
                    productionGradeRow.USAMMT_SoftMetric = MappingGrade;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USATYPE:
                    productionGradeRow.USATYPE_USImperial = MappingGrade;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_USATYPEM:
                    productionGradeRow.USATYPEM_SoftMetric = MappingGrade;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_CANADA:
                    productionGradeRow.CANADA = MappingGrade;
                    break;

                case EBarSizeConfig.BARSIZECONFIG_CANADA3:
                    productionGradeRow.CANADA3 = MappingGrade;
                    break;
            }

            // As with the bar-size mapping, persisting is held back while IsUpdateInAction is set.
            if (!this.IsUpdateInAction)
            {
                this.MmDataSet.UpdateProductionGradeMappingTable();
            }
        }

        /// <summary>
        /// The input grade is the default answer. When a mapping row exists, the active standard's
        /// column replaces it, even if that column is empty text.
        /// </summary>
        public void GetProductionGrade(string grade, ref string productionGrade)
        {
            var productionGradeTable = this.MmDataSet.ProductionGradeMapping;
            productionGrade = grade;
            var productionGradeRow = productionGradeTable.FindByGrade(grade);
            if (productionGradeRow != null)
            {
                switch (RcUnitsManager.BarSizeConfiguration)
                {
                    case EBarSizeConfig.BARSIZECONFIG_METRIC:
                        productionGrade = productionGradeRow.Metric_Grade;
                        return;

                    case EBarSizeConfig.BARSIZECONFIG_CANADA:
                        productionGrade = productionGradeRow.CANADA;
                        return;

                    case EBarSizeConfig.BARSIZECONFIG_CANADA3:
                        productionGrade = productionGradeRow.CANADA3;
                        return;

                    case EBarSizeConfig.BARSIZECONFIG_RCLAB:
                        productionGrade = productionGradeRow.RC_lab_SoftMetric;
                        return;

                    case EBarSizeConfig.BARSIZECONFIG_USASMMT:
                        productionGrade = productionGradeRow.USAMMT_SoftMetric;
                        return;

                    case EBarSizeConfig.BARSIZECONFIG_USATYPE:
                        productionGrade = productionGradeRow.USATYPE_USImperial;
                        return;

                    case EBarSizeConfig.BARSIZECONFIG_USATYPEM:
                        productionGrade = productionGradeRow.USATYPEM_SoftMetric;
                        return;
                }

                // This line is reached only for a configuration that none of the cases above
                // handle, and it falls back to the metric grade.
                productionGrade = productionGradeRow.Metric_Grade;
            }
        }

        /// <summary>
        /// The method to validate the XML configuration file and its contents.
        /// </summary>
        /// <param name="configFileName">File name of the configuration file to check.</param>
        /// <returns>True when the configuration file is valid, else false.</returns>
        public bool ValidateXMLConfig(ref string configFileName)
        {
            // For a missing file, the caller's name is cleared through the ref parameter. A file
            // that exists but fails the check keeps its name, so the caller can tell the two
            // failures apart.
            if (!File.Exists(configFileName))
            {
                configFileName = string.Empty;
                return false;
            }

            if (!CheckIfValidXML(configFileName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Method to check for a valid XML configuration file.
        /// </summary>
        /// <param name="configFileName">File name of the configuration file to check.</param>
        /// <returns>True when the configuration file is valid, else false.</returns>
        public bool CheckIfValidXML(string configFileName)
        {
            // A fresh Config object is used, so checking a file does not change the loaded
            // configuration held by MmConfigManager.
            var mmXmlDoc = new Config();
            if (!mmXmlDoc.LoadXmlFile(configFileName))
            {
                return false;
            }

            // The file counts as valid only if it parses and contains the Configuration/RalnelixRC
            // node.
            if (mmXmlDoc.IsTokenExist("Configuration/RalnelixRC"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The method to take care of the XML file formatting when there are changes.
        /// </summary>
        /// <param name="baseXMLFile">The default config file path.</param>
        /// <param name="newXMLFile">The config file to be migrated.</param>
        public static void MigrationofXMLFile(string baseXMLFile, string newXMLFile)
        {
            // The whole job is passed to ScheduleXmlMigration.CompareFileVersion with the base
            // file and the file to migrate. The method is static and touches no instance state.
            var xmlMigration = new ScheduleXmlMigration();
            xmlMigration.CompareFileVersion(baseXMLFile, newXMLFile);
        }

        /// <summary>
        /// The method to load the input configuration file for initial setup.
        /// </summary>
        /// <param name="configFileName">File name of the configuration file to set.</param>
        public void LoadXMLConfig(string configFileName)
        {
            // isDefault marks a name that was given but points to no file. The user is told with a
            // message box, and the same default search as for an empty name follows.
            var isDefault = false;
            if (!string.IsNullOrEmpty(configFileName) && !File.Exists(configFileName))
            {
                MessageBox.Show(string.Format(
                    CultureInfo.InvariantCulture,
                    "The configuration file {0} is missing. Loading the default configuration.",
                    configFileName));
                isDefault = true;
            }

            if (string.IsNullOrEmpty(configFileName) || isDefault)
            {
                RegistryKey reg = null;
                string regKey = "";
                // Builds the registry key for the product folders from the host version string and
                // the country. The four recognised version tokens map to fixed folder names, and
                // any other token is inserted verbatim. Country_UK and Country_UK_BS4466 share a
                // key, and a country not listed leaves regKey empty.
                string version = this.ProductVersionNumber;
                switch (this.ACADVersion)
                {
                    case "ACAD_2005":
                    switch (this.Country)
                    {
                        case ECountry.Country_US:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RebarCAD\\AutoCAD 2005\\RebarCAD {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_UK:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2005\\RALNELIX RC {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_UK_BS4466:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2005\\RALNELIX RC {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_IND:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\AutoCAD 2005\\RALNELIX RC(I) {0}\\Folders",
                                version);
                        break;
                    }

                    break;
                    case "ACAD_2006":
                    switch (this.Country)
                    {
                        case ECountry.Country_US:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RebarCAD\\AutoCAD 2006\\RebarCAD {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_UK:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2006\\RALNELIX RC {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_UK_BS4466:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2006\\RALNELIX RC {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_IND:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\AutoCAD 2006\\RALNELIX RC(I) {0}\\Folders",
                                version);
                        break;
                    }

                    break;
                    case "ADT_2005":
                    switch (this.Country)
                    {
                        case ECountry.Country_US:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RebarCAD\\Autodesk Architectural Desktop 2005\\RebarCAD {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_UK:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2005\\RALNELIX RC {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_UK_BS4466:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2005\\RALNELIX RC {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_IND:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\Autodesk Architectural Desktop 2005\\RALNELIX RC(I) {0}\\Folders",
                                version);
                        break;
                    }

                    break;
                    case "ADT_2006":
                    switch (this.Country)
                    {
                        case ECountry.Country_US:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RebarCAD\\Autodesk Architectural Desktop 2006\\RebarCAD {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_UK:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2006\\RALNELIX RC {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_UK_BS4466:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2006\\RALNELIX RC {0}\\Folders",
                                version);
                        break;

                        case ECountry.Country_IND:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\Autodesk Architectural Desktop 2006\\RALNELIX RC(I) {0}\\Folders",
                                version);
                        break;
                    }

                    break;
                    default:
                    switch (this.Country)
                    {
                        case ECountry.Country_US:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RebarCAD\\{0}\\RebarCAD {1}\\Folders",
                                this.ACADVersion,
                                version);
                        break;

                        case ECountry.Country_UK:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\{0}\\RALNELIX RC {1}\\Folders",
                                this.ACADVersion,
                                version);
                        break;

                        case ECountry.Country_UK_BS4466:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC\\{0}\\RALNELIX RC {1}\\Folders",
                                this.ACADVersion,
                                version);
                        break;

                        case ECountry.Country_IND:
                        regKey = string.Format(
                                CultureInfo.InvariantCulture,
                                "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\{0}\\RALNELIX RC(I) {1}\\Folders",
                                this.ACADVersion,
                                version);
                        break;
                    }

                    break;
                }

                // The default path is found in this order: the DefaultConfigXMLPath registry
                // value, then a name derived from DefFileName in the client working directory, and
                // failing that a folder under the ExeDir registry value.
                var bPathFound = true;

                // search for default config file
                reg = this.GetRegistryKey(false);

                if (reg != null)
                {
                    // An absent or empty registry value counts the same as a missing key and moves
                    // on to the derived file name.
                    configFileName = (string)reg.GetValue("DefaultConfigXMLPath");
                    if (string.IsNullOrEmpty(configFileName))
                    {
                        bPathFound = false;
                    }
                }
                else
                {
                    bPathFound = false;
                }

                if (!bPathFound)
                {
                    var defFileName = this.DefFileName;
                    // The name is cut at the first ".def" and given the suffix, so "project.def"
                    // becomes "project_config.xml", and "a.def.bak" also becomes "a_config.xml". A
                    // name without ".def" just gains the suffix, so "project" becomes
                    // "project_config.xml".
                    var nIndexOf = defFileName.IndexOf(".def", StringComparison.Ordinal);
                    if (nIndexOf >= 0)
                    {
                        defFileName = defFileName.Substring(0, nIndexOf);
                        defFileName += "_config.xml";
                    }
                    else
                    {
                        defFileName += "_config.xml";
                    }

                    // The directory always ends in a backslash. When ClientWorkingDirectory is
                    // null or empty, it starts as "\" alone and is replaced only if the product
                    // key can be opened.
                    var sDirectory = this.ClientWorkingDirectory + "\\";
                    if (string.IsNullOrEmpty(ClientWorkingDirectory))
                    {
                        // search for rebar working directory
                        var regRalnelix = Registry.LocalMachine.OpenSubKey(regKey);
                        if (regRalnelix != null)
                        {
                            sDirectory = (string)regRalnelix.GetValue("ExeDir");
                            sDirectory += "\\RALNELIX-RC\\";
                        }
                    }

                    configFileName = sDirectory + defFileName;
                }
            }

            // The file is loaded before the units manager is set up, and every setting below is
            // read from this same loaded configuration.
            this.MmConfigManager.LoadXmlFile(configFileName);
            this.SetupMmUnitsManager();

            // to load the value of table_type
            var tablePath = this.MmConfigManager.GetXmlTokenPath("SOD/TableType");
            var tableType = this.MmConfigManager.GetAttribConfigValue(tablePath, "UserVal");
            // Only the exact text "Fixed Length" turns on fixed paging. The number of lines per
            // page is then parsed from FixedHeight as an invariant integer, and text that is not
            // an integer makes Convert.ToInt32 throw. Zero lines per page means variable length.
            if (tableType.CompareTo("Fixed Length") == 0)
            {
                // to have fixed length, we need to read the fixed height
                var fixedPath = this.MmConfigManager.GetXmlTokenPath("SOD/FixedHeight");
                var fixedLength = this.MmConfigManager.GetAttribConfigValue(fixedPath, "UserVal");
                this.ConfigLinesPerPage = Convert.ToInt32(fixedLength, CultureInfo.InvariantCulture);
            }
            else
            {
                // to have variable length
                this.ConfigLinesPerPage = 0;
            }

            // to get the dimension configuration
            var dimensionPath = this.MmConfigManager.GetXmlTokenPath("SOD/Dimsketches");
            var dimSketches = this.MmConfigManager.GetAttribConfigValue(dimensionPath, "UserVal");
            // Only the exact lowercase "true" or "false" changes DimensionSketches. Any other
            // value leaves the property as it was.
            if (dimSketches == "true")
            {
                this.DimensionSketches = true;
            }
            else if (dimSketches == "false")
            {
                this.DimensionSketches = false;
            }

            // to set the label colour option. Order materials is the default option.
            var labelColorPath = this.MmConfigManager.GetXmlTokenPath("ReleaseOrder/LabelColour");
            var userVal = this.MmConfigManager.GetAttribConfigValue(labelColorPath, "UserVal");
            // Only the exact text "Release assignment" selects release colouring. Any other value,
            // including an empty one, falls back to Order_Materials.
            if (userVal == "Release assignment")
            {
                this.LabelColourOption = ELabelColorOption.Release_Assignment;
            }
            else
            {
                this.LabelColourOption = ELabelColorOption.Order_Materials;
            }
        }
    }
}
