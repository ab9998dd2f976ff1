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
    /// Dispatch-only interface under a fixed GUID. Changing the GUID or any DispId breaks hosts
    /// that bind to the registered type.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("2142F6DA-41EA-4426-8057-D78E0596A269")]
    public interface IMmArray
    {
        /// <summary>
        /// The item is returned through an out parameter rather than a return value, so script
        /// hosts receive it as a by-ref argument.
        /// </summary>
        [DispId(1)]
        void GetItemAt(int index, out object item);
        [DispId(2)]
        void SetItemAt(Int32 index, object item);
        /// <summary>
        /// Hands over a whole object array in one call, which saves setting the items one at a time
        /// across the COM boundary.
        /// </summary>
        [DispId(3)]
        void SetArray(object[] items);
        /// <summary>
        /// DispId 1000 is set well apart from the method ids 1 to 3, so new methods can take the
        /// next low numbers without clashing with the count property.
        /// </summary>
        [DispId(1000)]
        Int32 ItemCount { get; }
    }
}
