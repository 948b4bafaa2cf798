/*
 * Supplies a fixed set of onshore product export inputs through ICompAdapter and
 * IProductExportAdapter: import rates, API gravities, transport and mooring choices, ambient
 * temperatures, and per-product pipeline lengths, material codes and elevations. Each property
 * returns a constant and the class holds no fields. Results therefore never depend on call order
 * or on the instance, and the harmonize method leaves everything unchanged.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Onshore
{
    class DefaultProductExportAdapter : ICompAdapter, IProductExportAdapter
    {
        public DefaultProductExportAdapter()
        {
        }
        /// <summary>
        /// Rates are in thousand barrels per day; oil, NGL, LPG and gasoline share 25, while water
        /// is lower at 10.
        /// </summary>
        public double ImportRateOil_Mbbld => 25;

        public double ImportRateNGL_Mbbld => 25;

        public double ImportRateLPG_Mbbld => 25;

        public double ImportRateGasoline_Mbbld => 25;

        public double ImportRateWater_Mbbld => 10;
        public double LiquidDensityOil_API => 36.4;

        public double LiquidDensityNGL_API => 121;

        public double LiquidDensityLPG_API => 130;

        public double LiquidDensityGasoline_API => 77;

        /// <summary>
        /// On the API scale, SG = 141.5 / (API + 131.5), so 10 gives 1.0 for water; oil at 36.4
        /// gives 141.5 / 167.9, about 0.843.
        /// </summary>
        public double LiquidDensityWater_API => 10;

        /// <summary>
        /// Every export method is Road, yet the mooring and pipeline values below are still
        /// returned.
        /// </summary>
        public ProductTransportType ExportMethodOil => ProductTransportType.Road;

        public ProductTransportType ExportMethodOilAndWater => ProductTransportType.Road;

        public ProductTransportType ExportMethodNGL => ProductTransportType.Road;

        public ProductTransportType ExportMethodLPG => ProductTransportType.Road;

        public ProductTransportType ExportMethodGasoline => ProductTransportType.Road;

        public ProductTransportType ExportMethodWater => ProductTransportType.Road;

        public MarineTransportMooringType MarineMooring => MarineTransportMooringType.Jetty;

        public double MooringDistance_km => 2;

        /// <summary>
        /// The monthly minimum of 20 stays below the maximum of 22.
        /// </summary>
        public double MinMonthlyAmbientTemperature_DegC => 20;

        public double MaxAmbientAirTemperature_DegC => 22;

        public double OilExportPipeline_LengthKm => 11;

        public double NGLExportPipeline_LengthKm => 22;

        public double LPGExportPipeline_LengthKm => 33;

        public double GasolineExportPipeline_LengthKm => 44;

        public double OilAndWaterExportPipeline_LengthKm => 11;

        public double WaterExportPipeline_LengthKm => 11;

        /// <summary>
        /// Material codes are plain integers: NGL uses 2, LPG uses 1, and the others use 0.
        /// </summary>
        public int OilExportPipeline_Material => 0;

        public int NGLExportPipeline_Material => 2;

        public int LPGExportPipeline_Material => 1;

        public int GasolineExportPipeline_Material => 0;

        public int OilAndWaterExportPipeline_Material => 0;

        public int WaterExportPipeline_Material => 0;

        /// <summary>
        /// Every inlet and outlet elevation is 0, so no pipeline has a height change; Elevation_m
        /// below is a separate 50 m value.
        /// </summary>
        public double OilExportPipeline_InletElevationM => 0;

        public double OilExportPipeline_OutletElevationM => 0;

        public double LPGExportPipeline_InletElevationM => 0;

        public double LPGExportPipeline_OutletElevationM => 0;

        public double NGLExportPipeline_InletElevationM => 0;

        public double NGLExportPipeline_OutletElevationM => 0;

        public double GasolineExportPipeline_InletElevationM => 0;

        public double GasolineExportPipeline_OutletElevationM => 0;

        public double OilAndWaterExportPipeline_InletElevationM => 0;

        public double OilAndWaterExportPipeline_OutletElevationM => 0;

        public double WaterExportPipeline_InletElevationM => 0;

        public double WaterExportPipeline_OutletElevationM => 0;

        /// <summary>
        /// The flag is false, matching the 0 bar value that follows.
        /// </summary>
        public bool DifferentialPressureSpecified => false;

        public double DifferentialPressure_bar => 0;

        /// <summary>
        /// Both flags are false, so neither the combined oil-and-water mode nor the water-only mode
        /// is selected.
        /// </summary>
        public bool OilAndWater => false;

        public bool WaterOnly => false;

        public bool IsProductExportFromPipelineBooster => false;

        public double Elevation_m => 50;

        /// <summary>
        /// The body is empty, so a call with any productType changes no value.
        /// </summary>
        public void HarmonizeProductExportPipelineAndDownstreamPipelineMaterial(ProductType productType)
        {
        }
    }
}
