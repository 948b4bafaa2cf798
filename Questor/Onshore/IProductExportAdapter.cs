/*
 * Supplies the export calculation with what it reads from the owning facility: import rates and
 * API densities per product, how each product leaves the site, pipeline length, material and end
 * elevations per product, marine mooring, ambient temperatures, an optional pressure difference
 * and the site elevation. Everything is read-only except one method, which acts on the owner's
 * pipeline data instead of reporting a value.
 */
using RalnoTo.Questor.Domain.Component;
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultProductExportAdapter, LngRegasOnshoreLiquidExportAdapter, PipelineOnshoreBoosterProductExportAdapter, ProductExportAdapter, ProductionFacilityProductExportAdapter.
    /// </summary>
    public interface IProductExportAdapter : ICompAdapter
    {
        /// <summary>
        /// Import rates exist for five products, while export methods, pipeline lengths and
        /// materials also cover oil and water together as a sixth.
        /// </summary>
        double ImportRateOil_Mbbld { get; }
        double ImportRateNGL_Mbbld { get; }
        double ImportRateLPG_Mbbld { get; }
        double ImportRateGasoline_Mbbld { get; }
        double ImportRateWater_Mbbld { get; }
        /// <summary>
        /// Densities come in API units for every product, water included.
        /// </summary>
        double LiquidDensityOil_API { get; }
        double LiquidDensityNGL_API { get; }
        double LiquidDensityLPG_API { get; }
        double LiquidDensityGasoline_API { get; }
        double LiquidDensityWater_API { get; }
        ProductTransportType ExportMethodOil { get; }
        ProductTransportType ExportMethodOilAndWater { get; }
        ProductTransportType ExportMethodNGL { get; }
        ProductTransportType ExportMethodLPG { get; }
        ProductTransportType ExportMethodGasoline { get; }
        ProductTransportType ExportMethodWater { get; }
        MarineTransportMooringType MarineMooring { get; }
        double MooringDistance_km { get; }
        double MinMonthlyAmbientTemperature_DegC { get; }
        double MaxAmbientAirTemperature_DegC { get; }
        double OilExportPipeline_LengthKm { get; }
        double NGLExportPipeline_LengthKm { get; }
        double LPGExportPipeline_LengthKm { get; }
        double GasolineExportPipeline_LengthKm { get; }
        double OilAndWaterExportPipeline_LengthKm { get; }
        double WaterExportPipeline_LengthKm { get; }
        /// <summary>
        /// Materials are plain integers rather than an enum, so the interface itself puts no bound
        /// on their values.
        /// </summary>
        int OilExportPipeline_Material { get; }
        int NGLExportPipeline_Material { get; }
        int LPGExportPipeline_Material { get; }
        int GasolineExportPipeline_Material { get; }
        int OilAndWaterExportPipeline_Material { get; }
        int WaterExportPipeline_Material { get; }
        /// <summary>
        /// Each product pipeline has an inlet and an outlet elevation in metres, separate from the
        /// site's own Elevation_m below.
        /// </summary>
        double OilExportPipeline_InletElevationM { get; }
        double OilExportPipeline_OutletElevationM { get; }
        double LPGExportPipeline_InletElevationM { get; }
        double LPGExportPipeline_OutletElevationM { get; }
        double NGLExportPipeline_InletElevationM { get; }
        double NGLExportPipeline_OutletElevationM { get; }
        double GasolineExportPipeline_InletElevationM { get; }
        double GasolineExportPipeline_OutletElevationM { get; }
        double OilAndWaterExportPipeline_InletElevationM { get; }
        double OilAndWaterExportPipeline_OutletElevationM { get; }
        double WaterExportPipeline_InletElevationM { get; }
        double WaterExportPipeline_OutletElevationM { get; }
        /// <summary>
        /// The flag and the value are given separately; the interface does not say what the value
        /// holds when the flag is false.
        /// </summary>
        bool DifferentialPressureSpecified { get; }
        double DifferentialPressure_bar { get; }
        bool OilAndWater { get; }
        bool WaterOnly { get; }
        bool IsProductExportFromPipelineBooster { get; }
        double Elevation_m { get; }
        /// <summary>
        /// The only member with a parameter and no result; it acts for one product type at a time.
        /// </summary>
        void HarmonizeProductExportPipelineAndDownstreamPipelineMaterial(ProductType productType);
    }
}
