/*
 * Presents a ProductionFacility to product-storage calculations through IProductStorageAdapter,
 * exposing its liquid flows in thousand bbl/day and its export methods. Oil flow is reported only
 * when an outbound onshore Oil or OilAndWater line exists, or when the oil export method is
 * Pipeline. The other liquids are reported unconditionally. The OilAndWater and WaterOnly flags
 * come from the flow types of the outbound onshore pipelines, and every value is recomputed on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ProductionFacilityProductStorageAdapter : IProductStorageAdapter, ICompAdapter
    {
        private ProductionFacility _ProductionFacility;
        private IQTechnicalEngine _ProductionFacility_TE;

        public ProductionFacilityProductStorageAdapter(ProductionFacility Component)
        {
            // The component is held both as ProductionFacility and as IQTechnicalEngine. No
            // production profile is taken, unlike the export adapter.
            _ProductionFacility = Component;
            _ProductionFacility_TE = Component;
        }


        // Import flow rates must reflect the component mass balance
        public double ImportRateOil_Mbbld
        {
            get
            {
                double importRateMbbld = ImportRate_Mbbld(_ProductionFacility.LiquidOilFlow, PipeSize.FlowType.Oil);

                // A zero can come from a missing Oil line or a zero flow; either way an
                // OilAndWater line is tried next. For example, a facility with only an OilAndWater
                // line and no Pipeline export method still reports its full oil flow.
                if (importRateMbbld == 0)
                    importRateMbbld = ImportRate_Mbbld(_ProductionFacility.LiquidOilFlow, PipeSize.FlowType.OilAndWater);

                return importRateMbbld;
            }
        }

        /// <summary>
        /// These rates need no matching pipeline and are reported as the facility's flows.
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
        /// Returns the flow in thousand bbl/day only when a matching outbound onshore pipeline exists. An
        /// oil-line request also passes when the facility's oil export method is Pipeline.
        /// Otherwise it returns 0, and the flow is not reported for storage.
        /// </summary>
        private double ImportRate_Mbbld(QValue importRate, PipeSize.FlowType flowType)
        {
            bool existsOutboundPipelineWithRequiredFlowType = _ProductionFacility.OutboundLinks.OfType<PipelineOnshore>().Any(pipelineOnshore => pipelineOnshore.Flow == flowType);
            bool doesProductionFacilityExportOilViaComponentExportMethod = flowType == PipeSize.FlowType.Oil && ExportMethodOil == ProductTransportType.Pipeline;

            if (existsOutboundPipelineWithRequiredFlowType || doesProductionFacilityExportOilViaComponentExportMethod)
                return importRate.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            return 0;
        }

        /// <summary>
        /// Only oil takes its method from the facility; the remaining products report Blocked.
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

        public bool OilAndWater
        {
            get
            {
                IEnumerable<PipeSize.FlowType> flowTypes = _ProductionFacility.OutboundLinks.OfType<PipelineOnshore>().Select(pipeline => pipeline.Flow);
                // True only with an OilAndWater line and no Oil line among the outbound onshore
                // pipelines.
                return flowTypes.Contains(PipeSize.FlowType.OilAndWater) && !flowTypes.Contains(PipeSize.FlowType.Oil);
            }
        }

        public bool WaterOnly
        {
            get
            {
                IEnumerable<PipeSize.FlowType> flowTypes = _ProductionFacility.OutboundLinks.OfType<PipelineOnshore>().Select(pipeline => pipeline.Flow);
                // True whenever any outbound onshore line carries Water, whatever other lines
                // exist.
                return flowTypes.Contains(PipeSize.FlowType.Water);
            }
        }
        private enum GasProcStream
        {
            NGLStream,
            LPGStream,
            GasolineStream
        }
    }
}
