/*
 * Builds the pipe separated Pinnacle file at m_sPath. A JOB record comes first, built from the
 * order data; empty fields are filled from the settings file that ProductionConfig reads. One ITEM
 * record follows for each bar line. SetConfigFileName must be called before WritePinnacleData for
 * those defaults to apply; otherwise every empty field stays empty.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using MaterialManager.ScheduledElectronicFiles;
using Pinnacle.Model;

namespace MaterialManager.ProductionOutput
{
    /// <summary>
    /// Writes the Pinnacle production file (.pin) of the releases to order: a job record from
    /// the order data, then one item record a bar line.
    /// </summary>
    public class POPinnacle : ReleaseFileWriter
    {
        /// <summary>
        /// Empty means no settings file, so no defaults.
        /// </summary>
        private string m_sConfigFileName = string.Empty;

        /// <summary>
        /// The Pinnacle settings file (pinnacledata.xml); its elements give the values that the
        /// order leaves empty.
        /// </summary>
        public void SetConfigFileName(string configFileName)
        {
            m_sConfigFileName = configFileName ?? string.Empty;
        }

        /// <summary>
        /// Needs uiData with a job number; otherwise it returns false with a warning and writes
        /// nothing.
        /// </summary>
        public bool WritePinnacleData(PinnacleUiData uiData, ref string message)
        {
            if (uiData == null || string.IsNullOrEmpty(uiData.JobNumber))
            {
                message = OrderMaterials.OrderMaterialResources.OrderMaterial_Pinnacle_Warning_Insufficient_required_data;
                return false;
            }
            Dictionary<string, string> defaults = ProductionConfig.ReadValues(m_sConfigFileName);
            // A given value wins; an empty one falls back to the setting with the same element
            // name, else empty. Example: SubJob "" with <SubJob>A1</SubJob> in the settings gives
            // "A1".
            System.Func<string, string, string> value = (name, given) => !string.IsNullOrEmpty(given) ? given : (defaults.ContainsKey(name) ? defaults[name] : string.Empty);
            List<ScheduleOutputRow> rows = ScheduleOutputRows.ForReleases(MmDataManager, m_ReleaseIds);
            // The job number is never taken from the settings; field order here is the record
            // layout.
            var header = new List<string[]>
            {
                new[] { "JOB", uiData.JobNumber, value("SubJob", uiData.SubJob), value("MaterialClass", uiData.MaterialClass), value("Grade", uiData.Grade),
                    value("SACCode", uiData.SACCode), value("FabricationLocation", uiData.FabricationLocation), value("AccountingCode", uiData.AccountingCode),
                    value("LineNumber", uiData.LineNumber), value("Description", uiData.Description), value("Remarks", uiData.Remarks), value("Detailer", uiData.Detailer),
                    value("Colors", uiData.Colors), value("ScheduleShipDate", uiData.ScheduleShipDate), value("ScheduleShipTime", uiData.ScheduleShipTime) }
            };
            // All dimensions are joined with commas into a single field between the shape code and
            // the weight.
            ScheduleOutputRows.WriteDelimited(m_sPath, '|', header, rows, r => new[]
            {
                "ITEM", r.ReleaseNumber, r.Barmark, r.Size, r.Quantity.ToString(CultureInfo.InvariantCulture), ScheduleOutputRow.Num(r.Length), r.ShapeCode,
                string.Join(",", r.Dims.Select(ScheduleOutputRow.Num)), ScheduleOutputRow.Num(r.TotalWeight)
            });
            message = m_sPath;
            return true;
        }
    }

    /// <summary>
    /// Reads a production system's settings file: each element with text gives a value by name.
    /// </summary>
    internal static class ProductionConfig
    {
        /// <summary>
        /// Returns an empty dictionary for an empty name or a missing file; load errors are not
        /// caught.
        /// </summary>
        public static Dictionary<string, string> ReadValues(string fileName)
        {
            var values = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return values;
            var document = new XmlDocument();
            document.Load(fileName);
            // Selects every element without child elements anywhere in the document.
            foreach (XmlElement element in document.SelectNodes("//*[not(*)]").OfType<XmlElement>())
            {
                // A UserVal attribute takes precedence over the element's text; the value is
                // trimmed.
                string text = element.GetAttribute("UserVal");
                if (string.IsNullOrEmpty(text))
                    text = element.InnerText;
                // Keys are element names compared case-sensitively; the first element of a name
                // wins and later ones are ignored.
                if (!values.ContainsKey(element.Name))
                    values.Add(element.Name, text.Trim());
            }
            return values;
        }
    }
}
