/*
 * Returns fixed values for a water injection adapter: no parent facility, 20 capacity, 250 bara
 * manifold pressure, 20 °C air, 50 m elevation, manifold off.
 */
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
	class DefaultProductionFacilityWaterInjectionAdapter : IProductionFacilityWaterInjectionAdapter
	{
		public QFieldDevComponent ParentProductionFacility => null;
		public double Capacity_bbl_day => 20.0;
		public double ManifoldOperatingPressure_bara => 250.0;
		public double MaximumAmbientAirTemperatureC => 20.0;
		public double Elevation_m { get { return 50.0; } }
		public bool FunctionManifold => false;
	}
}
