/*
 * Presents a ProductionFacility to product-export calculations through IProductExportAdapter. It
 * turns the facility's flows, densities, temperatures and elevations into plain doubles in fixed
 * units: thousand bbl/day, degrees API, °C and metres. Pipeline data come from the facility's
 * outbound links, where the longest pipeline of each flow type supplies length and material and is
 * also the pipeline whose material gets harmonized. Oil import and the minimum ambient temperature
 * depend on which onshore pipeline flow types leave the facility. Only oil has a facility-driven
 * export method, and mooring, distance and differential pressure are fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ProductionFacilityProductExportAdapter : IProductExportAdapter, ICompAdapter
    {
        private ProductionFacility _ProductionFacility;
        private IQTechnicalEngine _ProductionFacility_TE;
        private ProductionProfile _Profile;

        /// <summary>
        /// Keeps the same component under two views: as ProductionFacility for its flows and links,
        /// and as IQTechnicalEngine for its Properties bag. The profile is used only for the outlet
        /// elevation.
        /// </summary>
        public ProductionFacilityProductExportAdapter(ProductionFacility Component, ProductionProfile Profile)
        {
            _ProductionFacility = Component;
            _ProductionFacility_TE = Component;
            _Profile = Profile;
        }

        public double ImportRateOil_Mbbld
        {
            get
            {
                double importRateMbbld = ImportRate_Mbbld(_ProductionFacility.LiquidOilFlow, PipeSize.FlowType.Oil);

                // A zero from the first call can mean either no qualifying Oil line or a zero
                // flow; in both cases the OilAndWater check runs. For example, a facility whose
                // only outbound onshore line is OilAndWater, and whose oil export method is not
                // Pipeline, gets 0 from the Oil check and the full oil flow from this one.
                if (importRateMbbld == 0)
                    importRateMbbld = ImportRate_Mbbld(_ProductionFacility.LiquidOilFlow, PipeSize.FlowType.OilAndWater);

                return importRateMbbld;
            }
        }

        /// <summary>
        /// NGL, LPG, gasoline and water rates are converted with no pipeline check, so they are
        /// reported even when no matching outbound line exists.
        /// </summary>
        public double ImportRateNGL_Mbbld
        { get { return _ProductionFacility.LiquidNGLFlow.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); } }

        public double ImportRateLPG_Mbbld
        { get { return _ProductionFacility.LiquidLPGFlow.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); } }

        public double ImportRateGasoline_Mbbld
        { get { return _ProductionFacility.LiquidGasolineFlow.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); } }

        public double ImportRateWater_Mbbld
        { get { return _ProductionFacility.LiquidWaterFlow.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); } }

        /// <summary>
        /// Returns the flow in thousand bbl/day only when the facility has an outbound onshore pipeline of
        /// this flow type. An oil-line request also passes when the facility's oil export method is
        /// Pipeline, even with no such pipeline. Otherwise it returns 0, whatever the flow.
        /// </summary>
        private double ImportRate_Mbbld(QValue importRate, PipeSize.FlowType flowType)
        {
            // Only PipelineOnshore links count here; other pipeline kinds among the outbound links
            // are ignored.
            bool existsOutboundPipelineWithRequiredFlowType = _ProductionFacility.OutboundLinks.OfType<PipelineOnshore>().Any(pipelineOnshore => pipelineOnshore.Flow == flowType);
            bool doesProductionFacilityExportOilViaComponentExportMethod = flowType == PipeSize.FlowType.Oil && ExportMethodOil == ProductTransportType.Pipeline;

            if (existsOutboundPipelineWithRequiredFlowType || doesProductionFacilityExportOilViaComponentExportMethod)
                return importRate.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            return 0;
        }
        /// <summary>
        /// Oil is the only product whose export method comes from the facility; every other product
        /// reports Blocked.
        /// </summary>
        public ProductTransportType ExportMethodOil
        { get { return _ProductionFacility.ExportMethodOil; } }

        public ProductTransportType ExportMethodOilAndWater
        { get { return ProductTransportType.Blocked; } }

        public ProductTransportType ExportMethodNGL
        { get { return ProductTransportType.Blocked; } }

        public ProductTransportType ExportMethodLPG
        { get { return ProductTransportType.Blocked; } }

        public ProductTransportType ExportMethodGasoline
        { get { return ProductTransportType.Blocked; } }

        public ProductTransportType ExportMethodWater
        { get { return ProductTransportType.Blocked; } }

        /// <summary>
        /// Every liquid, water included, is converted to degrees API.
        /// </summary>
        public double LiquidDensityOil_API
        { get { return _ProductionFacility.LiquidDensityOil.ToDouble(QUnitID.Liquid_density_Degrees_API); } }

        public double LiquidDensityNGL_API
        { get { return _ProductionFacility.LiquidDensityNGL.ToDouble(QUnitID.Liquid_density_Degrees_API); } }

        public double LiquidDensityLPG_API
        { get { return _ProductionFacility.LiquidDensityLPG.ToDouble(QUnitID.Liquid_density_Degrees_API); } }

        public double LiquidDensityGasoline_API
        { get { return _ProductionFacility.LiquidDensityGasoline.ToDouble(QUnitID.Liquid_density_Degrees_API); } }

        public double LiquidDensityWater_API
        { get { return _ProductionFacility.LiquidDensityWater.ToDouble(QUnitID.Liquid_density_Degrees_API); } }

        /// <summary>
        /// Fixed mooring values (a jetty at 2 km) are returned whatever the facility data.
        /// </summary>
        public MarineTransportMooringType MarineMooring
        { get { return MarineTransportMooringType.Jetty; } }

        public double MooringDistance_km
        { get { return 2; } }

        public double MinMonthlyAmbientTemperature_DegC
        {
            get
            {
                double minAmbientTemp_C = 0.000;

                QValue qvMinMonthlyAmbientTemperatureDegC = _ProductionFacility._projectProfile.Properties["MinMonthlyAmbientTemperature"];
                // A missing MinMonthlyAmbientTemperature property falls back to 0 °C before the
                // water adjustments below. With oil-and-water export that 0 °C is then raised to 2
                // °C.
                if (qvMinMonthlyAmbientTemperatureDegC.IsNull)
                    minAmbientTemp_C = 0.000;
                else
                    minAmbientTemp_C = qvMinMonthlyAmbientTemperatureDegC.ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                // Water-only export (a water line and no oil export) always sets the minimum to
                // 2 °C. Oil-and-water export raises it only when it is below 2 °C. For example,
                // -5 °C becomes 2 °C, and 10 °C with water-only export also becomes 2 °C.
                if ((WaterOnly && ImportRateOil_Mbbld == 0) || (OilAndWater && minAmbientTemp_C < 2))
                    minAmbientTemp_C = 2;

                return minAmbientTemp_C;

            }
        }//degC

        public double MaxAmbientAirTemperature_DegC
        {
            get
            {
                // Read through the facility's IQTechnicalEngine view rather than from the project
                // profile used for the minimum temperature.
                return _ProductionFacility_TE.Properties["MaxAmbientTemp"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }//degC

        /// <summary>
        /// Each length and material property delegates to the longest outbound pipeline of its flow
        /// type.
        /// </summary>
        public double OilExportPipeline_LengthKm
        { get { return GetLongestPipelineLengthKm(PipeSize.FlowType.Oil); } }

        public double NGLExportPipeline_LengthKm
        { get { return GetLongestPipelineLengthKm(PipeSize.FlowType.NGL); } }

        public double LPGExportPipeline_LengthKm
        { get { return GetLongestPipelineLengthKm(PipeSize.FlowType.LPG); } }

        public double GasolineExportPipeline_LengthKm
        { get { return GetLongestPipelineLengthKm(PipeSize.FlowType.Gasoline); } }

        public double OilAndWaterExportPipeline_LengthKm
        { get { return GetLongestPipelineLengthKm(PipeSize.FlowType.OilAndWater); } }

        public double WaterExportPipeline_LengthKm
        { get { return GetLongestPipelineLengthKm(PipeSize.FlowType.Water); } }

        private double GetLongestPipelineLengthKm(PipeSize.FlowType requiredFlowType)
        {
            IComponentPipeline longestPipeline = GetLongestPipeline(requiredFlowType);

            // With no matching pipeline the length stays 0.
            double longestPipelineLengthKm = 0;
            if (longestPipeline != null)
                longestPipelineLengthKm = longestPipeline.LengthKm();

            return longestPipelineLengthKm;
        }

        public int OilExportPipeline_Material
        { get { return GetLongestPipelineMaterial(PipeSize.FlowType.Oil); } }

        public int NGLExportPipeline_Material
        { get { return GetLongestPipelineMaterial(PipeSize.FlowType.NGL); } }

        public int LPGExportPipeline_Material
        { get { return GetLongestPipelineMaterial(PipeSize.FlowType.LPG); } }

        public int GasolineExportPipeline_Material
        { get { return GetLongestPipelineMaterial(PipeSize.FlowType.Gasoline); } }

        public int OilAndWaterExportPipeline_Material
        { get { return GetLongestPipelineMaterial(PipeSize.FlowType.OilAndWater); } }

        public int WaterExportPipeline_Material
        { get { return GetLongestPipelineMaterial(PipeSize.FlowType.Water); } }

        private int GetLongestPipelineMaterial(PipeSize.FlowType requiredFlowType)
        {
            IComponentPipeline pipeline = GetLongestPipeline(requiredFlowType);

            // With no matching pipeline the material code stays 0.
            int pipelineMaterial = 0;
            if (pipeline != null)
                pipelineMaterial = pipeline.Material();

            return pipelineMaterial;
        }

        /// <summary>
        /// Scans every outbound link that implements IComponentPipeline, whatever its concrete
        /// class, and keeps the longest one with the requested flow type. The comparison is strict
        /// and starts at 0, so zero-length pipelines are never returned and ties keep the first one
        /// found. For example, lengths 3, 7 and 7 km return the first 7 km pipeline. Returns null
        /// when no pipeline qualifies.
        /// </summary>
        private IComponentPipeline GetLongestPipeline(PipeSize.FlowType requiredFlowType)
        {
            IComponentPipeline longestPipeline = null;
            double longestLength = 0;
            double lengthKm = 0;

            foreach (QFieldDevComponent component in _ProductionFacility.OutboundLinks)
            {
                if (component is IComponentPipeline)
                {

                    IComponentPipeline candidate = component as IComponentPipeline;
                    // FlowType() returns an int, so the enum is cast for the comparison.
                    if (candidate.FlowType() == (int)requiredFlowType)
                    {
                        lengthKm = candidate.LengthKm();
                        if (lengthKm > longestLength)
                        {
                            longestLength = lengthKm;
                            longestPipeline = candidate;
                        }
                    }
                }
            }

            return longestPipeline;
        }

        /// <summary>
        /// Inlet elevations come from the facility itself and outlet elevations from the profile's
        /// Elevation property.
        /// </summary>
        public double OilExportPipeline_InletElevationM
        { get { return GetInletElevationM(PipeSize.FlowType.Oil); } }

        public double OilExportPipeline_OutletElevationM
        { get { return GetOutletElevationM(PipeSize.FlowType.Oil); } }

        public double LPGExportPipeline_InletElevationM
        { get { return GetInletElevationM(PipeSize.FlowType.LPG); } }

        public double LPGExportPipeline_OutletElevationM
        { get { return GetOutletElevationM(PipeSize.FlowType.LPG); } }

        public double NGLExportPipeline_InletElevationM
        { get { return GetInletElevationM(PipeSize.FlowType.NGL); } }

        public double NGLExportPipeline_OutletElevationM
        { get { return GetOutletElevationM(PipeSize.FlowType.LPG); } }

        public double GasolineExportPipeline_InletElevationM
        { get { return GetInletElevationM(PipeSize.FlowType.Gasoline); } }

        public double GasolineExportPipeline_OutletElevationM
        { get { return GetOutletElevationM(PipeSize.FlowType.LPG); } }

        public double OilAndWaterExportPipeline_InletElevationM
        { get { return GetInletElevationM(PipeSize.FlowType.OilAndWater); } }

        public double OilAndWaterExportPipeline_OutletElevationM
        { get { return GetOutletElevationM(PipeSize.FlowType.OilAndWater); } }

        public double WaterExportPipeline_InletElevationM
        { get { return GetInletElevationM(PipeSize.FlowType.Water); } }

        public double WaterExportPipeline_OutletElevationM
        { get { return GetOutletElevationM(PipeSize.FlowType.Water); } }

        /// <summary>
        /// The explicit cast to IOnshoreComponent throws InvalidCastException if the facility type
        /// does not implement that interface.
        /// </summary>
        private double GetInletElevationM(PipeSize.FlowType requiredFlowType)
        {
            return ((IOnshoreComponent)_ProductionFacility).Elevation_m;
        }

        private double GetOutletElevationM(PipeSize.FlowType requiredFlowType)
        {
            //return the Elevation from the component, not from the pipeline, because the destination of the pipeline
            //should be defined as this component.  Therefore the Elevation of the pipeline at the outlet is
            //irrelevent, because this component is the inlet.
            return _Profile.Properties["Elevation"].ToDouble(QUnitID.Length_Metres);
        }

        /// <summary>
        /// This adapter never specifies an export pressure, so the differential is reported as 0
        /// bar.
        /// </summary>
        public bool DifferentialPressureSpecified
        { get { return false; } }

        public double DifferentialPressure_bar
        { get { return (0); } }

        public bool OilAndWater
        {
            get
            {
                // True only when some onshore line carries OilAndWater and none carries Oil. With
                // both present, this is false.
                IEnumerable<PipeSize.FlowType> flowTypes = _ProductionFacility.OutboundLinks.OfType<PipelineOnshore>().Select(pipeline => pipeline.Flow);
                return flowTypes.Contains(PipeSize.FlowType.OilAndWater) && !flowTypes.Contains(PipeSize.FlowType.Oil);
            }
        }

        public bool WaterOnly
        {
            get
            {
                // True whenever any outbound onshore line carries Water, even if Oil or
                // OilAndWater lines also leave the facility.
                IEnumerable<PipeSize.FlowType> flowTypes = _ProductionFacility.OutboundLinks.OfType<PipelineOnshore>().Select(pipeline => pipeline.Flow);
                return flowTypes.Contains(PipeSize.FlowType.Water);
            }
        }
        /// <summary>
        /// Export from a production facility is never treated as coming from a pipeline booster.
        /// </summary>
        public bool IsProductExportFromPipelineBooster
        {
            get { return false; }
        }
        /// <summary>
        /// Reads the technical-engine Elevation property, which is separate from the profile
        /// Elevation used for outlet elevations.
        /// </summary>
        public double Elevation_m
        { get { return _ProductionFacility_TE.Properties["Elevation"].ToDouble(QUnitID.Length_Metres); } }

        /// <summary>
        /// Maps the product to its pipeline flow type and asks only the longest outbound pipeline
        /// of that type to harmonize its material with the downstream pipeline. With no such
        /// pipeline, nothing happens.
        /// </summary>
        public void HarmonizeProductExportPipelineAndDownstreamPipelineMaterial(ProductType productType)
        {
            PipeSize.FlowType requiredFlowType;

            switch (productType)
            {
                case ProductType.Oil:
                    requiredFlowType = PipeSize.FlowType.Oil;
                    break;

                case ProductType.NGL:
                    requiredFlowType = PipeSize.FlowType.NGL;
                    break;

                case ProductType.LPG:
                    requiredFlowType = PipeSize.FlowType.LPG;
                    break;

                case ProductType.Gasoline:
                    requiredFlowType = PipeSize.FlowType.Gasoline;
                    break;

                case ProductType.OilAndWater:
                    requiredFlowType = PipeSize.FlowType.OilAndWater;
                    break;

                case ProductType.Water:
                    requiredFlowType = PipeSize.FlowType.Water;
                    break;

                default:
                    // Any ProductType outside the six mapped cases throws
                    // ArgumentOutOfRangeException before any pipeline is touched.
                    throw new ArgumentOutOfRangeException("productType", "Unhandled product in ProductionFacilityProductExportAdapter.HarmonizeProductExportPipelineAndDownstreamPipelineMaterial()");
            }

            IComponentPipeline pipeline = GetLongestPipeline(requiredFlowType);
            if (pipeline != null)
            {
                pipeline.HarmonizeProductExportPipelineAndDownstreamPipelineMaterial();
            }
        }
    }
}
