// Stand-in for Cads.Rebar.ProductionOutputDataModel: the provider contract, the units settings and the data an output writer works on.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cads.Rebar.ProductionOutputDataModel
{
    /// <summary>What an application hands the production output writers.</summary>
    public interface IProductionOutputDataProvider
    {
        bool IsSubReleaseEnabled { get; }
        CouplerProperties GetCoupler1(string barMark);
        CouplerProperties GetCoupler2(string barMark);
        CouplerProperties GetCoupler(string barMark, CouplerPartIDType couplerPartId);
        List<MaterialRelease> GetReleases();
        List<DrawingSheet> GetDrawingSheets();
        Dictionary<long, Member> GetMembers();
        void GetAllBarMarkAndBarSet(List<BarMark> barMarks, List<BarSet> barSets);
        Project GetProject(string jobNumber);
        Customer GetCustomer(string CompanyId, string CustomerId);
        List<ScheduleSheet> GetAllScheduleSheets(long drawingSheetId);
        List<Header> GetHeaderData(long drawingSheetId);
        List<Footer> GetFooterData(long drawingSheetId);
        EPOCountry GetProductCountryName();
        EPOBarSizeUnitType GetBarSizeDisplayUnitType();
        List<ScheduleLine> GetScheduleLine(long drawingSheetId);
        DrawingFile GetDrawingFile();
        List<Accessory> GetAccessories();
    }

    /// <summary>Display units of the production output.</summary>
    public class PoUnitsManager
    {
        public EPOUnitMode DimensionDispUnitMode { get; set; }
        public EPOUnitMode WeightDispUnitMode { get; set; }
        public int BarSizeUnitType { get; set; }
        public EPOBarSizeUnitType BarSizeDispUnitType { get; set; }
        public EPOUnitType DimensionDispUnitType { get; set; } = EPOUnitType.Millimeter;
        public EPOUnitType WeightDispUnitType { get; set; } = EPOUnitType.Kilogram;
        public EPOUnitType WgtSummaryDispUnitType { get; set; } = EPOUnitType.Tonne;
        public int LengthPrecision { get; set; }
        public int WeightPrecision { get; set; }

        /// <summary>A length in millimetres in the display unit, as text.</summary>
        public string FormatLength(double millimetres)
        {
            switch (DimensionDispUnitType)
            {
                case EPOUnitType.FeetInch:
                    double inches = millimetres / 25.4;
                    int feet = (int)Math.Floor(inches / 12.0);
                    double rest = Math.Round(inches - feet * 12.0, 2);
                    if (rest >= 12.0) { feet++; rest -= 12.0; }
                    return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}'-{1}\"", feet, rest);
                case EPOUnitType.DecimalFeet:
                    return (millimetres / 304.8).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
                case EPOUnitType.Meter:
                    return (millimetres / 1000.0).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
                case EPOUnitType.Centimeter:
                    return (millimetres / 10.0).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture);
                default:
                    return Math.Round(millimetres).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// The data of one output: the provider and the releases (an order) or drawing sheets (an electronic file) it covers.
    /// Bar marks and bar sets are read from the provider on first use.
    /// </summary>
    public class ProductionOutputData
    {
        private List<BarMark> _barMarks;
        private List<BarSet> _barSets;

        public ProductionOutputData(IProductionOutputDataProvider dataProvider, List<int> releaseIds, string outputFileName, string uniqueOrderNo, string configFileName)
        {
            DataProvider = dataProvider;
            ReleaseIds = releaseIds ?? new List<int>();
            OutputFileName = outputFileName;
            UniqueOrderNo = uniqueOrderNo;
            ConfigFileName = configFileName;
        }

        public ProductionOutputData(IProductionOutputDataProvider dataProvider, string[] drawingSheetNos, string outputFileName, string configFileName)
        {
            DataProvider = dataProvider;
            DrawingSheetNos = drawingSheetNos ?? new string[0];
            OutputFileName = outputFileName;
            ConfigFileName = configFileName;
        }

        public IProductionOutputDataProvider DataProvider { get; }
        public List<int> ReleaseIds { get; }
        public string[] DrawingSheetNos { get; }
        public string OutputFileName { get; set; }
        public string UniqueOrderNo { get; }
        public string ConfigFileName { get; }

        public List<BarMark> BarMarks
        {
            get { Load(); return _barMarks; }
        }

        /// <summary>The bar sets of the releases or drawing sheets asked for.</summary>
        public List<BarSet> BarSets
        {
            get { Load(); return _barSets; }
        }

        private void Load()
        {
            if (_barMarks != null)
            {
                return;
            }

            var barMarks = new List<BarMark>();
            var barSets = new List<BarSet>();
            DataProvider.GetAllBarMarkAndBarSet(barMarks, barSets);
            if (ReleaseIds != null)
            {
                barSets = barSets.Where(b => ReleaseIds.Contains((int)b.ReleaseId)).ToList();
            }
            else
            {
                var sheetIds = new HashSet<long>(DataProvider.GetDrawingSheets()
                    .Where(s => DrawingSheetNos.Contains(s.DrawingSheetNo)).Select(s => s.DrawingSheetId));
                barSets = barSets.Where(b => sheetIds.Contains(b.DrawingSheetId)).ToList();
            }

            _barMarks = barMarks;
            _barSets = barSets;
        }
    }
}
