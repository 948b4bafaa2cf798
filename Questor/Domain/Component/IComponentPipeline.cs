/*
 * Pipeline contract: flow type as an int with its own setter method, liquid, water and gas flows,
 * diameters, outlet pressure and temperature, length, material, and the components at each end.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentPipeline
    {
        int FlowType();
        double FlowHCLiquidm3pers();
        double FlowWaterm3pers();
        double FlowGasMMscfd();
        double DiameterOuterInch();
        double DiameterNominal();
        double PressureOutBara();
        double TemperatureOut_degC { get; }
        double LengthKm();
        int Material();
        void HarmonizeProductExportPipelineAndDownstreamPipelineMaterial();
        QFieldDevComponent ComponentIn();
        QFieldDevComponent ComponentOut();
        void SetFlowType(int newFlowType);
    }
}
