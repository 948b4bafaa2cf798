using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using PropertyName = RalnoTo.Questor.Domain.Component.PipelineOnshoreSection.PropertyName;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Adapter for <see cref="PipelineOnshoreBooster"/> and <see cref="IProductExport"/>
    /// NOTE: The methods and variables should follow RalnoTo.Questor.Onshore.IProductExportAdapter
    ///         In the future, interface IProductExportAdapter can have different definition with adapter
    /// </summary>
    internal class PipelineOnshoreBoosterProductExportAdapter : IProductExportAdapter, ICompAdapter
    {
        private PipelineOnshoreStation Station { get; }       // pipeline booster
        /// <summary>
        /// Null when the downstream section is not an IQTechnicalEngine; the flow and density
        /// getters below then throw on access.
        /// </summary>
        private IQTechnicalEngine DownstreamSectionTE => Station.DownstreamSection as IQTechnicalEngine;

        /// <summary>Constructor with pipeline booster</summary>
        public PipelineOnshoreBoosterProductExportAdapter(PipelineOnshoreStation station)
        {
            Station = station;
        }

        #region Import Rate (QProperty: HCLiquidFlow; WaterFlow)
        /// <summary>Import Rate (MBBL/d) - crude oil </summary>
        public double ImportRateOil_Mbbld
        {
            get
            {
                // Liquid flow counts as crude oil import; in the oil-and-water case the water is
                // added to the oil rate, e.g. 10 + 4 gives 14 Mbbl/d.
                switch (Station.Flow)
                {
                    case PipeSize.FlowType.Oil:
                        return HCLiquidFlow_Mbbld;
                    case PipeSize.FlowType.OilAndWater:
                        return HCLiquidFlow_Mbbld + WaterFlow_Mbbld;
                    default:
                        return 0;
                }
            }
        }


        /// <summary>Import Rate (MBBL/d) - NGL </summary>
        public double ImportRateNGL_Mbbld
        {
            get
            {
                if (Station.Flow == PipeSize.FlowType.NGL)
                    return HCLiquidFlow_Mbbld;
                else
                    return 0;
            }
        }


        /// <summary>Import Rate (MBBL/d) - LPG </summary>
        public double ImportRateLPG_Mbbld
        {
            get
            {
                if (Station.Flow == PipeSize.FlowType.LPG)
                    return HCLiquidFlow_Mbbld;
                else
                    return 0;
            }
        }


        /// <summary>Import Rate (MBBL/d) - gasoline </summary>
        public double ImportRateGasoline_Mbbld
        {
            get
            {
                if (Station.Flow == PipeSize.FlowType.Gasoline)
                    return HCLiquidFlow_Mbbld;
                else
                    return 0;
            }
        }


        /// <summary>Import Rate (MBBL/d) - only water</summary>
        public double ImportRateWater_Mbbld
        {
            get
            {
                if (Station.Flow == PipeSize.FlowType.Water)
                    return WaterFlow_Mbbld;
                else
                    return 0;
            }
        }


        /// <summary>Hydrocarbon Liquid Flow (QProperties: HClFlow; Dimension - barrel per steam day; Mbbl/stream day)</summary>
        /// <remarks>Used to calculate import rate</remarks>
        double HCLiquidFlow_Mbbld
        {
            // Read from the downstream section in thousands of barrels per stream day.
            get { return DownstreamSectionTE.Properties[PropertyName.HCLiquidFlow].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        /// <summary>Water Flow (QProperties: WatFlow; Dimension - barrel per steam day; Mbbl/stream day)</summary>
        /// <remarks>Used to calculate import rate</remarks>
        double WaterFlow_Mbbld
        {
            get { return DownstreamSectionTE.Properties[PropertyName.WaterFlow].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }
        #endregion

        #region ProductTransportType

        /// <summary>Product Transport Type of the pipelines - crude oil</summary>
        public ProductTransportType ExportMethodOil => ProductTransportType.Pipeline;


        /// <summary>Product Transport Type of the pipelines - crude oil and water (flow)</summary>
        public ProductTransportType ExportMethodOilAndWater => ProductTransportType.Pipeline;


        /// <summary>Transport method of the production export - NGL</summary>
        public ProductTransportType ExportMethodNGL => ProductTransportType.Pipeline;


        /// <summary>Transport method of the production export - LPG</summary>
        public ProductTransportType ExportMethodLPG => ProductTransportType.Pipeline;


        /// <summary>Transport method of the production export - Gasoline</summary>
        public ProductTransportType ExportMethodGasoline => ProductTransportType.Pipeline;




        /// <summary>Transport method of the production export - only water</summary>
        public ProductTransportType ExportMethodWater => ProductTransportType.Pipeline;
        #endregion

        #region Liquid Density (QProperties: API)
        /// <summary>Liquid Density  (API density) for fluid being exported - Crude oil</summary>
        public double LiquidDensityOil_API
        {
            get
            {
                // Every product type reads the same downstream API value, because one section
                // carries one fluid.
                return DownstreamSectionTE.Properties[PropertyName.API].ToDouble(QUnitID.Liquid_density_Degrees_API);
            }
        }

        /// <summary>Liquid Density  (API density) for fluid being exported - NGL</summary>
        public double LiquidDensityNGL_API
        {
            get
            {
                return DownstreamSectionTE.Properties[PropertyName.API].ToDouble(QUnitID.Liquid_density_Degrees_API);
            }
        }

        /// <summary>Liquid Density  (API density) for fluid being exported - LPG</summary>
        public double LiquidDensityLPG_API
        {
            get
            {
                return DownstreamSectionTE.Properties[PropertyName.API].ToDouble(QUnitID.Liquid_density_Degrees_API);
            }
        }

        /// <summary>Liquid Density  (API density) for fluid being exported - Gasoline</summary>
        public double LiquidDensityGasoline_API
        {
            get
            {
                return DownstreamSectionTE.Properties[PropertyName.API].ToDouble(QUnitID.Liquid_density_Degrees_API);
            }
        }

        /// <summary>Liquid Density  (API density) for fluid being exported - Water</summary>
        public double LiquidDensityWater_API
        {
            get
            {
                return DownstreamSectionTE.Properties[PropertyName.API].ToDouble(QUnitID.Liquid_density_Degrees_API);
            }
        }
        #endregion

        #region Marine mooring type (for crude oil)
        /// <summary>Marine mooring type, designed for "crude oil"</summary>
        public MarineTransportMooringType MarineMooring => MarineTransportMooringType.SinglePoint;

        /// <summary>Distance of topside mooring from shore</summary>
        public double MooringDistance_km => 2;
        #endregion

        #region Pipeline information
        /// <summary>Minimum monthly ambient temperature (degC) of the pipelines</summary>
        public double MinMonthlyAmbientTemperature_DegC => Station.Adapter.MinAmbientAirTemperature_degC;


        /// <summary>Maximum ambient air temperature (degC) of the pipelines</summary>
        public double MaxAmbientAirTemperature_DegC => Station.Adapter.MaxAmbientAirTemperature_degC;


        /// <summary>Length of the oil export pipeline (km)</summary>
        public double OilExportPipeline_LengthKm => 0.0;

        /// <summary>Length of the NGL export pipeline (km)</summary>
        public double NGLExportPipeline_LengthKm => 0.0;

        /// <summary>Length of the LPG export pipeline (km)</summary>
        public double LPGExportPipeline_LengthKm => 0.0;

        /// <summary>Length of the Gasoline export pipeline (km)</summary>
        public double GasolineExportPipeline_LengthKm => 0.0;
   
        /// <summary>Length of the oil and export pipeline (km)</summary>
        public double OilAndWaterExportPipeline_LengthKm => 0.0;


        /// <summary>Length of the only water export pipeline (km)</summary>
        public double WaterExportPipeline_LengthKm => 0.0;

        /// <summary>Material of the oil export pipeline (CarbonSteel/Composite/Grp)</summary>
        public int OilExportPipeline_Material => 0;

        /// <summary>Material of the NGL export pipeline (CarbonSteel/Composite/Grp)</summary>
        public int NGLExportPipeline_Material => 0;

        /// <summary>Material of the LPG export pipeline (CarbonSteel/Composite/Grp)</summary>
        public int LPGExportPipeline_Material => 0;

        /// <summary>Material of the Gasoline export pipeline (CarbonSteel/Composite/Grp)</summary>
        public int GasolineExportPipeline_Material => 0;

        /// <summary>Material of the oil and water export pipeline (CarbonSteel/Composite/Grp)</summary>
        public int OilAndWaterExportPipeline_Material => 0;


        /// <summary>Material of the only water export pipeline (CarbonSteel/Composite/Grp)</summary>
        public int WaterExportPipeline_Material => 0;

        #region Elevation information for booster case is ZERO for now
        /// <summary>Elevation at the inlet for the line (m), Oil</summary>
        public double OilExportPipeline_InletElevationM => 0.0;

        /// <summary>Elevation at the outlet for the line (m), Oil</summary>
        public double OilExportPipeline_OutletElevationM => 0.0;

        /// <summary>Elevation at the inlet for the line (m), LPG</summary>
        public double LPGExportPipeline_InletElevationM => 0.0;

        /// <summary>Elevation at the outlet for the line (m), LPG</summary>
        public double LPGExportPipeline_OutletElevationM => 0.0;

        /// <summary>Elevation at the inlet for the line (m), NGL</summary>
        public double NGLExportPipeline_InletElevationM => 0.0;

        /// <summary>Elevation at the outlet for the line (m), NGL</summary>
        public double NGLExportPipeline_OutletElevationM => 0.0;

        /// <summary>Elevation at the inlet for the line (m), Gasoline</summary>
        public double GasolineExportPipeline_InletElevationM => 0.0;

        /// <summary>Elevation at the outlet for the line (m), Gasoline</summary>
        public double GasolineExportPipeline_OutletElevationM => 0.0;

        /// <summary>Elevation at the inlet for the line (m), "OilAndWater"</summary>
        public double OilAndWaterExportPipeline_InletElevationM => 0.0;

        /// <summary>Elevation at the outlet for the line (m), "OilAndWater"</summary>
        public double OilAndWaterExportPipeline_OutletElevationM => 0.0;

        /// <summary>Elevation at the inlet for the line (m), Only water</summary>
        public double WaterExportPipeline_InletElevationM => 0.0;

        /// <summary>Elevation at the outlet for the line (m), Only water</summary>
        public double WaterExportPipeline_OutletElevationM => 0.0;
        #endregion


        /// <summary>Whether a differential pressure is specified</summary>
        /// <remarks>Used to calculate power requirements for article onshore pipeline</remarks>
        public bool DifferentialPressureSpecified => true;


        /// <summary>Differential pressure, barb unit</summary>
        /// <remarks>Used to calculate power requirements for article onshore pipeline</remarks>
        public double DifferentialPressure_bar
        {
            get
            {
                // Both sections are assumed present and to be technical engines; a missing one
                // throws here.
                var pipeline_A = Station.UpstreamSection as IQTechnicalEngine;//feed pipeline
                var pipeline_B = Station.DownstreamSection as IQTechnicalEngine;//downstream pipeline 
                var P_A = pipeline_A.Properties[PropertyName.PressureOut].ToDouble(QUnitID.Design_pressure_Bar_gauge);
                var P_B = pipeline_B.Properties[PropertyName.PressureIn].ToDouble(QUnitID.Design_pressure_Bar_gauge);
                // Pressure rise across the booster, clamped at zero, e.g. 60 barg out of the feed
                // and 90 barg into the downstream section gives 30 bar, while the reverse gives 0.
                var temp = P_B - P_A;

                return Math.Max(0.0, temp);
            }

        }
        #endregion

        #region Other information

        /// <summary>Is field diption crude oil and water</summary>
        /// <remarks> This should signify that the SPU diposition fluid is crude oil and water, export will be two pipelines or one pipeline </remarks>
        public bool OilAndWater => Station.Flow == PipeSize.FlowType.OilAndWater;


        /// <summary>Is field diption water only</summary>
        public bool WaterOnly => Station.Flow == PipeSize.FlowType.Water;


        /// <summary>Is this product export from pipeline booster?</summary>
        public bool IsProductExportFromPipelineBooster => true;


        /// <summary>Get the station elevation (m) 0 m for "Water Depth"; "-" water depth m for "Elevation </summary>
        public double Elevation_m { get { return Station.Elevation_m; } }
        #endregion


        #region Method
        /// <summary> Harmonize the product export pipeline material and its downstream pipeline material</summary>
        public void HarmonizeProductExportPipelineAndDownstreamPipelineMaterial(ProductType productType)
        {
        }
        #endregion


    }
}
