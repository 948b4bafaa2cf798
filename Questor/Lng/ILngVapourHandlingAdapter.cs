/*
 * Declares the inputs a vapour handling component reads from its owner: site conditions, the gas
 * export pipeline, reservoir and suction pressures, gas molecular weight, return arms, nitrogen
 * flow, tank and unloading line data, and whether marine infrastructure is present.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by LngRegasOnshoreVapourHandlingAdapter.
    /// </summary>
    public interface ILngVapourHandlingAdapter : ICompAdapter
    {
        double ElevationMetres { get; }
        double AmbientTemperatureDegC { get; }
        /// <summary>
        /// The export pipeline is passed as a whole object rather than as separate values.
        /// </summary>
        PipelineOnshore GasExportPipeline { get; }
        SpecificType SpecificComponentType { get; }
        double ReservoirPressureBara { get; }
        double SuctionPressureBara { get; }
        double GasMW { get; }
        int VapourReturnArms { get; }
        double N2FlowMMScfDay { get; }
        double TankCapacityM3 { get; }
        double LineDiameterInch { get; }
        double LineLengthM { get; }
        double UnloadingRateMm3 { get; }
        bool MarineInfrastructurePresent { get; }
    }
}
