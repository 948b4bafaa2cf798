using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultProductionFacilityWaterInjectionAdapter.
    /// </summary>
    public interface IProductionFacilityWaterInjectionAdapter : ICompAdapter
    {
        QFieldDevComponent ParentProductionFacility { get; }
        double Capacity_bbl_day { get; }
        double ManifoldOperatingPressure_bara { get; }
        double MaximumAmbientAirTemperatureC { get; }
        double Elevation_m { get; }
    }
}
