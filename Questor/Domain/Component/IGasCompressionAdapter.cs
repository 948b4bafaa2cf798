/*
 * Declares what a gas compression component reads from its owner for each duty it may size:
 * separation stages, export, gas lift and injection, pipeline pressures and site conditions. Most
 * values are QValues that carry their own unit. The plain doubles take their unit from the member
 * name, and the bools are plain flags. Every member is read-only.
 */
using System;
using System.CodeDom;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Onshore;
using System.Text;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by LngVapourHandlingAirBlowerAdapter, LngVapourHandlingGasCompressionAdapter, PipelineOnshoreBoosterGasCompressionAdapter, ProductionFacilityGasCompressionAdapter, TopsideGasCompressionAdapter, VapourisationGasCompressionAdapter.
    /// </summary>
    public interface IGasCompressionAdapter : ICompAdapter
    {
        bool PreferElectricDriver { get; }
        QValue Stg2Q { get; }
        QValue Stg3Q { get; }
        QValue Gas_export_capacity { get; }
        QValue Gas_export_method { get; }
        QValue Gas_lift_capacity { get; }
        QValue compression { get; }
        QValue AmbiantTemperature { get; }
        QValue Elevation { get; }
        QValue Gas_inj_capacity { get; }
        bool AirCooler { get; }
        double CoolantInletTemperature_C { get; }
        QValue DistanceToGasExport { get; }
        /// <summary>
        /// The export pipeline is returned as a component, so the caller can reach that component's
        /// own properties.
        /// </summary>
        QFieldDevComponent ExportGasPipeline { get; }
        QValue ExportGasSuctionPressure { get; }
        QValue GPOutletPressure { get; }
        double GasExportPipelineLength_Kilometres { get; }
        QValue GasInjectionPressure { get; }
        /// <summary>
        /// This is the only method in the interface: it returns the gas-lift discharge pressure as
        /// a plain double in whatever unit the caller passes.
        /// </summary>
        double GasLiftDischargePressure(QUnitID unit);
        QValue GasMW { get; }
        QValue Gas_pipeline_capacity { get; }
        QValue ManifoldingOPPressureGasInjection { get; }
        QValue ManifoldingOPPressureGasLift { get; }
        /// <summary>
        /// The number of separation stages is a plain int, while each stage's pressure, flow and
        /// temperature are QValues.
        /// </summary>
        int No_stg_sep { get; }
        QValue OPStg1Pressure { get; }
        QValue OPStg2Pressure { get; }
        QValue OPStg3Pressure { get; }
        QValue PipelineGasMW { get; }
        QValue PreviousPressureOut { get; }
        QValue PrimaryDistanceToDP { get; }
        QValue ResevoirPressure { get; }
        QValue Stg1Q { get; }
        QValue Stg1Temp { get; }
        QValue Stg2Mwt { get; }
        QValue Stg2Temp { get; }
        QValue Stg3Mwt { get; }
        QValue Stg3Temp { get; }
        bool SuppressNoExportGasPipelineWarning { get; }
        double WaterDepth_m { get; }
        QValue WellHead { get; }
        QValue dPipeline_input_pressure { get; }
        QValue dPipeline_output_pressure { get; }
        bool gas_dewpointing { get; }
        QValue gas_metering { get; }
    }
}
