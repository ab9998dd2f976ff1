namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;
    using Common.Config;
    using Common.Exceptions;
    using Common.Helpers;
    using Common.Extensions;
    using Common.Extensions.Drawing;
    using Common.Logging;
    using Common.Logging.LogSchemas.MaterialManagerAbstractShapes;
    using Common.Manager;
    using Common.Math;
    using Common.Reporting;
    using Common.Reporting.ExportData;
    using Common.Reporting.ReportTemplates;
    using Common.Reporting.ReportTemplates.Culverts;
    using Common.Reporting.ReportTemplates.LightWeightGirder;
    using Common.Reporting.ReportTemplates.RetainingWall;
    using Common.Service;
    using Common.Types;
    using Common.Wrappers;
    using Common.Wrappers.Interfaces;
    using Drawing.Entities;
    using Drawing.Entities.CalcItems;
    using Drawing.Entities.ProductionItems;
    using Drawing.Segments;
    using Drawing.Segments.Helpers;
    using Drawing.Segments.Manager;
    using Drawing.Segments.UnbentBuilder;
    using Drawing.View;
    using Entities;
    using Entities.Helpers;
    using EntitiesFramework;
    using EntitiesFramework.Interface;
    using EstimatingData.Entities.Profile;
    using MMData.Bundling.Interface;
    using MMData.CustomConfig;
    using MMData.Barmarks;
    using MMData.OutputManager.Interfaces;
    using MMData.OutputManager.ProductionOutput;
    using MMData.OutputManager.ProductionOutput.Managers;
    using MMData.OutputManager.ProductionOutput.OutputData;
    using MMData.OutputManager.ProductionOutput.Workers;
    using MMData.OutputManager.DataWriters;
    using MMData.OutputManager.DataWriters.AsaSingle;
    using MMData.OutputManager.DataWriters.AsaTwo;
    using MMData.OutputManager.DataWriters.Soule;
    using MMData.OutputManager.DataWriters.Csf;
    using MMData.OutputManager.Interfaces;
    using MMData.Rebar;
    using MMData.Rebar.Building;
    using MMData.Rebar.Reports;
    using MMData.Region;
    using MMData.Schedule;
    using SettingsService.Configs;
    using Translators;
    using ES = Common.Entities.EntityConstants;
    using DrawingInterface = DrawingApp.Interface;
    using ES1 = DetailingData.Entities;
    using ESDrawing = Drawing.Entities;
    using ESDrawingItems = Drawing.Entities.ProductionItems;
    using ESGeometry = Common.Geometry.Primitives;
    using SettingsServices = SettingsService.Logic.SettingsService;
    /// <summary>
    /// Not COM-visible, so these DispIds are unused until the interface is exposed.
    /// </summary>
    [ComVisible(false)]
    public interface IMmBarData
    {
        /// <summary>
        /// Identifiers, counts and lengths are strings here, while the Dim members below are ints.
        /// </summary>
        [DispId(1)]
        string LineIdentifier { get; set; }
        [DispId(2)]
        string LineCounter { get; set; }
        [DispId(3)]
        string ReleaseCode { get; set; }
        [DispId(4)]
        string FullBarMark { get; set; }
        [DispId(5)]
        string BarType { get; set; }
        [DispId(6)]
        string BarSize { get; set; }
        [DispId(7)]
        string ReleaseCodeMultiplier { get; set; }
        [DispId(8)]
        string NumberofBars { get; set; }
        [DispId(9)]
        string BarLength { get; set; }
        [DispId(10)]
        string DisplayShape { get; set; }
        [DispId(11)]
        int DimA { get; set; }
        [DispId(12)]
        int DimB { get; set; }
        [DispId(13)]
        int DimC { get; set; }
        [DispId(14)]
        int DimE { get; set; }
        [DispId(15)]
        int DimF { get; set; }
        [DispId(16)]
        int DimG { get; set; }
        [DispId(17)]
        int DimH { get; set; }
        [DispId(18)]
        int DimJ { get; set; }
        [DispId(19)]
        int DimK { get; set; }
        [DispId(20)]
        int DimO { get; set; }
        [DispId(21)]
        int DimR { get; set; }
        [DispId(22)]
        string RevisionLetter { get; set; }
    }
}
