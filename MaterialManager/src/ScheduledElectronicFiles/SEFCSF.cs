using System.Collections.Generic;
using System.Linq;
using MaterialManager.DataManager;

namespace MaterialManager.ScheduledElectronicFiles
{
    /// <summary>
    /// Writes the CSF electronic schedule file (comma separated) of the given drawing sheets.
    /// </summary>
    public class SEFCSF
    {
        private string m_sDatabase = string.Empty;
        private string[] m_DrawingSheetNos = new string[0];
        private string m_sPath = string.Empty;

        public MaterialDataManager MmDataManager { get; set; }

        public void SetDataBase(string database)
        {
            m_sDatabase = database ?? string.Empty;
        }

        public void SetDrawing(string[] drawingSheetNos)
        {
            m_DrawingSheetNos = drawingSheetNos ?? new string[0];
        }

        public void SetPath(string path)
        {
            m_sPath = path;
        }

        /// <summary>
        /// Writes the file: a header record with the drawing, then one record a bar line.
        /// </summary>
        public void ShowFile()
        {
            List<ScheduleOutputRow> rows = ScheduleOutputRows.ForDrawingSheets(MmDataManager, m_DrawingSheetNos);
            var header = new List<string[]>
            {
                new[] { "CSF", ScheduleOutputRows.DrawingName(MmDataManager), string.Join(" ", m_DrawingSheetNos), MmDataManager.ProductName },
                new[] { "Sheet", "Release", "BarMark", "Type", "Size", "Quantity", "Length", "ShapeCode" }.Concat(ScheduleOutputRow.DimNames).Concat(new[] { "UnitWeight", "TotalWeight" }).ToArray()
            };
            ScheduleOutputRows.WriteDelimited(m_sPath, ',', header, rows, r =>
                new[] { r.DrawingSheetNo, r.ReleaseNumber, r.Barmark, r.Type, r.Size, r.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture), ScheduleOutputRow.Num(r.Length), r.ShapeCode }
                    .Concat(r.Dims.Select(ScheduleOutputRow.Num))
                    .Concat(new[] { ScheduleOutputRow.Num(r.UnitWeight), ScheduleOutputRow.Num(r.TotalWeight) }));
            // The window's success message names the file written.
            MmDataManager.OutputFileName = System.IO.Path.GetFileName(m_sPath);
        }
    }
}
