namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// The field figures the well fluid temperature correlations (ChokeHeatLoss,
    /// FlowingMudlineTemperature, FluidProperties) read, each in the unit its name gives.
    /// </summary>
    public interface IFluidTemperatureAdapter
    {
        double ReservoirDepthM { get; }
        double ReservoirPressureBara { get; }
        double AverageEnvironmentTempDegC();
        double PressureForJtCoefficientMpa { get; }
        double GasMolecularWeight { get; }
        double LiquidFlowRateBblPerDay { get; }
        double GasFlowrateScfPerDay { get; }
        double NumberOfProductionWells { get; }
        double InitialWaterCutFactor { get; }
        bool IsOilCase { get; }
        double OilDensity(QUnitID densityUnit);
        double ReservoirTemperature(QUnitID returnTempUnitId);
    }
}
