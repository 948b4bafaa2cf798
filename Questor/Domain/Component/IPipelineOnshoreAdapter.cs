/*
 * Read-only onshore pipeline site inputs: elevation in metres and the ambient air temperature
 * range in °C.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IPipelineOnshoreAdapter : ICompAdapter
    {
        double Elevation_m { get; }

        double MinAmbientAirTemperature_degC { get; }

        double MaxAmbientAirTemperature_degC { get; }
    }
}
