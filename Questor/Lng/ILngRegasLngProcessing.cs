namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The LNG processing values an onshore regasification plant reads: the plot areas and unit
    /// count of the process steps, the liquid products' flowrates and densities, the LNG leaving
    /// the processing, the power of the process steps and the nitrogen injected.
    /// </summary>
    public interface ILngRegasLngProcessing
    {
        int AirSeparationUnitCount { get; }
        double AirSeparationPerUnitAreaM2 { get; }
        double DemethaniserAreaM2 { get; }
        double DeethaniserAreaM2 { get; }
        double StabiliserAreaM2 { get; }
        double NglFlowrateMbblPerDay { get; }
        double LpgFlowrateMbblPerDay { get; }
        double GasolineFlowrateMbblPerDay { get; }
        double NglDensityApi { get; }
        double LpgDensityApi { get; }
        double GasolineDensityApi { get; }
        double OutputLngStreamLiquidFlowrateMbblPerDay { get; }
        double AirSeparationPerUnitPowerKw { get; }
        double DemethaniserPowerKw { get; }
        double DeethaniserPowerKw { get; }
        double StabiliserPowerKw { get; }
        double NitrogenInjectionFlowMMscfd { get; }
    }
}
