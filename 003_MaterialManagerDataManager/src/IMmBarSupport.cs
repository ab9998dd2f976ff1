namespace MaterialManager.DataManager
{
    using System;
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
    /// Dispatch-only interface under a fixed GUID. Changing the GUID or any DispId breaks
    /// registered hosts.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D5846C6E-6BCC-4AB2-9BB3-F1B6506E44FF")]
    public interface IMmBarSupport
    {
        [DispId(1)]
        string Symbol { get; set; }
        [DispId(2)]
        string BarSupportSize { get; set; }
        /// <summary>
        /// Quantity is a whole int, while the symbol and size travel as text.
        /// </summary>
        [DispId(3)]
        int Quantity { get; set; }
    }
}
