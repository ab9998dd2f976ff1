using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MaterialManager.ScheduledElectronicFiles;
using RMS.Model;

namespace MaterialManager.ProductionOutput
{
    /// <summary>
    /// Writes the RMS production file (.cdi) of the releases to order: the project records from
    /// the order data, then one data line a bar line.
    /// </summary>
    public class PORMS : ReleaseFileWriter
    {
        private string m_sConfigFileName = string.Empty;

        /// <summary>
        /// The RMS settings file (rmsdata.xml); its elements give the values that the order leaves empty.
        /// </summary>
        public void SetConfigFileName(string configFileName)
        {
            m_sConfigFileName = configFileName ?? string.Empty;
        }

        public bool WriteRmsData(RmsUiInputData uiData, ref string message)
        {
            if (uiData == null || string.IsNullOrEmpty(uiData.ProjectName))
            {
                message = OrderMaterials.OrderMaterialResources.OrderMaterial_Rms_Warning_Insufficient_required_data;
                return false;
            }
            Dictionary<string, string> defaults = ProductionConfig.ReadValues(m_sConfigFileName);
            System.Func<string, string, string> value = (name, given) => !string.IsNullOrEmpty(given) ? given : (defaults.ContainsKey(name) ? defaults[name] : string.Empty);
            List<ScheduleOutputRow> rows = ScheduleOutputRows.ForReleases(MmDataManager, m_ReleaseIds);
            var header = new List<string[]>
            {
                new[] { "PROJECT", uiData.ProjectName, value("Address", uiData.Address), value("Contractor", uiData.Contractor), value("ContractorNo", uiData.ContractorNo) },
                new[] { "RUN", value("Date", uiData.Date), value("Run", uiData.Run), value("BidItem", uiData.BidItem), value("Time", uiData.Time),
                    value("Description1", uiData.Description1), value("Description2", uiData.Description2), value("Placing", uiData.Placing),
                    value("Color", uiData.Color), value("DrawnBy", uiData.DrawnBy) }
            };
            ScheduleOutputRows.WriteDelimited(m_sPath, ',', header, rows, r =>
                new[] { "DATA", r.ReleaseNumber, r.Barmark, r.Size, r.Quantity.ToString(CultureInfo.InvariantCulture), ScheduleOutputRow.Num(r.Length), r.ShapeCode }
                    .Concat(r.Dims.Select(ScheduleOutputRow.Num)));
            message = m_sPath;
            return true;
        }
    }
}
