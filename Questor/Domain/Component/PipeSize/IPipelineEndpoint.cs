namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    /// <summary>
    /// A component a pipeline can start or end at.
    /// </summary>
    public interface IPipelineEndpoint
    {
        string ComponentAlias { get; }

        /// <summary>
        /// The conditions the component gives a line of the flow type at the line's end
        /// (inlet or outlet) that it sits on; zero where it gives none.
        /// </summary>
        double GetLiquidHCFlow_Mbbld(FlowType flowType, PipelinePressureLocked end);
        double GetLiquidWaterFlow_Mbbld(FlowType flowType, PipelinePressureLocked end);
        double GetGasFlow_MMscfd(FlowType flowType, PipelinePressureLocked end);
        double GetPressure_bara(FlowType flowType, PipelinePressureLocked end);
        double GetTemperature_degC(FlowType flowType, PipelinePressureLocked end);
        double GetLiquidDensity_Api(FlowType flowType, PipelinePressureLocked end);
    }
}
