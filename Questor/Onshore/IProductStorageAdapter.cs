/*
 * Supplies the storage calculation with its owner's import rates, export methods and the
 * oil-and-water and water-only flags for five products. This is a smaller set than the export
 * adapter reads: no densities, no pipelines and no combined oil-and-water export method.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using System;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultProductStorageAdapter, LngRegasOnshoreLiquidStorageAdapter, ProductStorageAdapter, ProductionFacilityProductStorageAdapter.
    /// </summary>
    public interface IProductStorageAdapter : ICompAdapter
    {
        double ImportRateOil_Mbbld { get; }
        double ImportRateNGL_Mbbld { get; }
        double ImportRateLPG_Mbbld { get; }
        double ImportRateGasoline_Mbbld { get; }
        double ImportRateWater_Mbbld { get; }
        /// <summary>
        /// Export methods cover the same five products as the import rates above.
        /// </summary>
        ProductTransportType ExportMethodOil { get; }
        ProductTransportType ExportMethodNGL { get; }
        ProductTransportType ExportMethodLPG { get; }
        ProductTransportType ExportMethodGasoline { get; }
        ProductTransportType ExportMethodWater { get; }
        bool OilAndWater { get; }
        bool WaterOnly { get; }
    }
}
