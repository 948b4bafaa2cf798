/*
 * Read-only station inputs: booster availability, site elevation and air temperatures, flow type
 * with all-liquid and all-gas flags, pipe material, and foundation and winter options. The two
 * section lookups return the pipeline section downstream or upstream of a given station.
 */
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IPipelineOnshoreStationAdapter : ICompAdapter
    {
        bool IsBoosterFunctionAvailable { get; }

        double Elevation_m { get; }

        double MinAmbientAirTemperature_degC { get; }

        double MaxAmbientAirTemperature_degC { get; }

        FlowType Flow { get; }

        bool IsAllLiquid { get; }

        bool IsAllGas { get; }

        Material PipelineMaterial { get; }

        bool IncreasedFoundations { get; }

        bool WinterFacilities { get; }

        PipelineOnshoreSection DownstreamSection(PipelineOnshoreStation station);

        PipelineOnshoreSection UpstreamSection(PipelineOnshoreStation station);
    }
}
