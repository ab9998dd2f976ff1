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
    using Common.Math;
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
    using MaterialManager.DataManager;
    using Ralnelix.Detailing.ExtendedBdfEncryptor.Cstructs;
    using MMData.Entities.Regions;
    /// <summary>
    /// Dispatch-only interface under a fixed GUID. DispIds 4 to 6 are skipped, and reusing them for
    /// new members could clash with hosts that still call those ids.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("657CA05D-A43A-457A-9EBA-69219380AA6E")]
    public interface IMmBarmarkCoupler
    {
        [DispId(1)] string JobNumber { get; set; }
        [DispId(2)] string BarmarkId { get; set; }
        [DispId(3)] int CouplerPartId { get; set; }
        [DispId(7)] string EndTreatment { get; set; }
        [DispId(8)] double LengthAdjustment { get; set; }
        [DispId(9)] string ToSize { get; set; }
        /// <summary>
        /// A nested COM object, so late-bound callers receive an object reference and not a copy of
        /// its fields.
        /// </summary>
        [DispId(10)] MmCoupler Coupler { get; set; }
        [DispId(11)] int SymbolType { get; set; }
        [DispId(12)] string LabelData { get; set; }
        [DispId(13)] string CouplerEnd1DimName { get; set; }
        [DispId(14)] string CouplerEnd2DimName { get; set; }
    }
}
